/*
 * Moves the object from its start position along one of four directions by an offset that grows
 * with time and wraps back to zero after one tile length. Start records the start position and
 * tile length that every Update reuses.
 */
using UnityEngine;

public class BackgroundScrolling : MonoBehaviour
{
	public enum scrollingType
	{
		Up,
		Down,
		Left,
		Right
	}
	public bool isEnabled;
	public float scrollSpeed;
	public float tileSize;
	public float pixelPerUnit;
	public float tileSizeAdjusted;
	public scrollingType direction;

	private Vector3 startPosition;
	private Vector3 moveVector;
	private float newPosition;
	// Use this for initialization
	void Start ()
	{
		Debug.Log("Scrolling"+this.gameObject.name);
		startPosition = this.gameObject.transform.position;
		// Converts the tile size from pixels to world units, e.g. 320 / 32 = 10, replacing any
		// inspector value.
		tileSizeAdjusted = tileSize / pixelPerUnit;
	}

	// Update is called once per frame
	void Update ()
	{
		// When disabled, moveVector is zero, so the object stands at its start position.
		moveVector = Vector3.zero;
		if (isEnabled)
		{
			if (direction == scrollingType.Right)
			{
				moveVector = Vector3.right;
			}
			else if (direction == scrollingType.Left)
			{
				moveVector = Vector3.left;
			}
			else if (direction == scrollingType.Up)
			{
				moveVector = Vector3.up;
			}
			else if (direction == scrollingType.Down)
			{
				moveVector = Vector3.down;
			}
		}
		// Repeat wraps the distance into [0, tile length): speed 2, a 10-unit tile and 7 s give
		// 14, wrapped to 4.
		newPosition = Mathf.Repeat (Time.time * scrollSpeed, tileSizeAdjusted);
		this.gameObject.transform.position = startPosition + moveVector * newPosition;
	}
}
