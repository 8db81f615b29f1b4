using UnityEngine;

/// <summary>
/// Screens beside gamelogic, which hands itself over in Awake.
/// </summary>
public class MenuInterface : MonoBehaviour
{
	public gamelogic Game;
}
