using UnityEngine;

/// <summary>
/// Dragging a plate's food onto the pet; vucemHranu is true while food is being dragged.
/// </summary>
public class DragFood : MonoBehaviour {
	public static bool vucemHranu;

	private Vector3 _startPosition;
	private Vector3 _screenPoint;
	private Vector3 _offset;
	private bool _naUstima;

	void OnMouseDown() {
		// Only a shown plate holds food.
		if (!GetComponent<MeshRenderer>().enabled) {
			return;
		}
		vucemHranu = true;
		_naUstima = false;
		_startPosition = transform.position;
		_screenPoint = Camera.main.WorldToScreenPoint(transform.position);
		_offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z));
		// The kitchen keeps the eat collider off; it is on only while food is dragged to it.
		Managers.Room.eatCollider.SetActive(true);
	}

	void OnMouseDrag() {
		if (vucemHranu) {
			Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z);
			transform.position = Camera.main.ScreenToWorldPoint(curScreenPoint) + _offset;
		}
	}

	void OnMouseUp() {
		if (!vucemHranu) {
			return;
		}
		vucemHranu = false;
		Managers.Room.eatCollider.SetActive(false);
		transform.position = _startPosition;

		if (_naUstima) {
			// The plate's texture is named after the food's id, the same key as in the inventory.
			string id = GetComponent<Renderer>().material.mainTexture.name;
			foreach (Food food in Managers.Database.allFoodList) {
				if (food.ID == id) {
					Managers.Player.eat.IncEatValue(food.Restors);
				}
			}
			// The unit on the plate is eaten; the empty plate is refilled from the inventory.
			GetComponent<MeshRenderer>().enabled = false;
			Managers.Inventory.FillEmptySlots();
		}
		_naUstima = false;
	}

	void OnTriggerEnter(Collider col) {
		if (col.gameObject == Managers.Room.eatCollider) {
			_naUstima = true;
		}
	}

	void OnTriggerExit(Collider col) {
		if (col.gameObject == Managers.Room.eatCollider) {
			_naUstima = false;
		}
	}
}
