/*
 * MonoBehaviour holding a JSON TextAsset, with static helpers that output a Neuron from the
 * DeepThought namespace.
 */
using DeepThought;
using UnityEngine;

public class TestBehaviour : MonoBehaviour
{
	public TextAsset json;

	private void Start()
	{
	}

	public static void OutputNeuron(Neuron node)
	{
	}

	/// <summary>
	/// output and indent are passed by ref, so changes made inside carry back to the caller.
	/// </summary>
	private static void Print(Neuron node, ref string output, ref int indent)
	{
	}
}
