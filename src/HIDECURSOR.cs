/// <summary>
/// Hides the mouse cursor and locks it when this component starts.
/// </summary>
[System.Serializable]
public class HIDECURSOR : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		UnityEngine.Screen.showCursor = false;
		UnityEngine.Screen.lockCursor = true;
	}
	public virtual void Main()
	{
	}
}
