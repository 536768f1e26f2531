using System;
using UnityEngine;

/// <summary>
/// One kitchen plate: the object whose renderer shows the food, and the label with its count.
/// </summary>
[Serializable]
public class FoodContainer {
	public GameObject container;
	public TextMesh count;
}
