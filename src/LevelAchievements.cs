using UnityEngine;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Both Unity callbacks are empty; the component currently has no effect.
/// </summary>
public class LevelAchievements : MonoBehaviour
{    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
