public partial class skidMarksDestroy
{
	// The mark's mesh child, found in Start.
	public UnityEngine.Transform skidMatGO;
	// Seconds after Start when the whole mark is destroyed.
	public int destoryThisTime;
	// Alpha taken off the mesh's colour on each physics step.
	public float alphaFade;
}
