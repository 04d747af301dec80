/*
 * Fades a skid mark's child mesh by lowering its material alpha every physics step, and removes
 * the object after a fixed lifetime.
 */
using System;

[Serializable]
public partial class skidMarksDestroy : UnityEngine.MonoBehaviour
{
	public virtual void  Start()
	{
		skidMatGO = transform.Find("skidPrefabMesh");
		// Delay is in seconds, counted from Start.
		UnityEngine.Object.Destroy(gameObject, destoryThisTime);
	}

    public skidMarksDestroy()
    {
        this.destoryThisTime = 30;
        this.alphaFade = 0.001f;
    }

    public virtual void  FixedUpdate()
	{
		UnityEngine.Color color = skidMatGO.gameObject.GetComponent<UnityEngine.Renderer>().material.color;
		color.a -= alphaFade;
		skidMatGO.gameObject.GetComponent<UnityEngine.Renderer>().material.color = color;
	}

    public virtual void Main()
	{
	}
}
