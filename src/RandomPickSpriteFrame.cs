using UnityEngine;

/// <summary>
/// Sprite frames are assigned in the inspector. framePickSpeed defaults to 1.
/// </summary>
public class RandomPickSpriteFrame : MonoBehaviour
{
    public SpriteRenderer spriteToRandomise;
    public Sprite[] spriteFramesArray;
    int totalNumFrames;
    public int framePickSpeed = 1;

    int currentFrame;

    float newAlphaValue;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }
}
