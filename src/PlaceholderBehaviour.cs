/// <summary>
/// An empty behaviour: its constructor, Start, Update and Main do nothing.
/// </summary>
[System.Serializable]
public class PlaceholderBehaviour : UnityEngine.MonoBehaviour
{
	public PlaceholderBehaviour() {}
	public virtual void Start () {}
	public virtual void Update () {}
	public virtual void Main () {}
}
