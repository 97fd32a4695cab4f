using System.Collections.Generic;

/// <summary>
/// The blocks laid so far, in order, and the length they cover.
/// </summary>
public class GeneratedPath
{
    public List<PathBlock> _blocks = new List<PathBlock>();
    public int _numBlocks;
    public float _totalLength;

    public void AddPathBlock(PathBlock block)
    {
        _blocks.Add(block);
        _numBlocks++;
        _totalLength += (block._positionAtEnd - block._positionAtStart).magnitude;
    }
}
