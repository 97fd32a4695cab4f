/*
 * An empty class that adds no members beyond those of object.
 */
using UnityEngine;


public class SenseTouchBase
{

}
