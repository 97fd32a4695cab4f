using UnityEngine;

public class PathBlock_RunningGame : PathBlock
{
}
