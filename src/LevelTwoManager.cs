using UnityEngine;

/// <summary>
/// Holds the checkpoints passed so far; levleTwoCheckpointIntegration fills them.
/// </summary>
public class LevelTwoManager : MonoBehaviour
{
	public int currentCheckpointindex;
	public Transform[] checkpoints;
}
