using System;

[Serializable]
public partial class skidMarksDestroy : UnityEngine.MonoBehaviour
{
	public virtual void  Start()
	{
		skidMatGO = transform.Find("skidPrefabMesh");
		// The whole object, child mesh included, is destroyed destoryThisTime seconds after Start,
		// whatever its alpha.
		UnityEngine.Object.Destroy(((UnityEngine.Object) (gameObject)), ((float) (destoryThisTime)));
	}

    public skidMarksDestroy()
    {
        this.destoryThisTime = 30;
        // Subtracted once per physics step, so an opaque mark reaches alpha zero after 1000 steps.
        this.alphaFade = 0.001f;
    }

    public virtual void  FixedUpdate()
	{
		UnityEngine.Color  _tempcolor6;
		float  _newalpha9;
		float  _tempfloat13;
		UnityEngine.Color  _tempcolor17;
		// Reading material gives each renderer its own copy, so only this mark fades.
		_tempfloat13 = ((float) ((((UnityEngine.Component) (skidMatGO)).gameObject.GetComponent<UnityEngine.Renderer>().material.color.a - alphaFade)))
		;
		_tempcolor6 = ((UnityEngine.Component) (skidMatGO)).gameObject.GetComponent<UnityEngine.Renderer>().material.color;
		_newalpha9 = _tempfloat13;
		_tempcolor6.a = _newalpha9;
		UnityEngine.Renderer _local_1 = ((UnityEngine.Component) (skidMatGO)).gameObject.GetComponent<UnityEngine.Renderer>();
		 _local_1.material.color = _tempcolor6;
		_tempfloat13 = (_newalpha9);
		_tempcolor17 = ((UnityEngine.Component) (skidMatGO)).gameObject.GetComponent<UnityEngine.Renderer>().material.color;
		_newalpha9 = _tempfloat13;
		_tempcolor17.a = _newalpha9;
		UnityEngine.Renderer _local_2 = ((UnityEngine.Component) (skidMatGO)).gameObject.GetComponent<UnityEngine.Renderer>();
		 _local_2.material.color = _tempcolor17;
	}

    public virtual void Main()
	{
	}
}
