/*
 * Runs one of two periodic effects on its object, chosen by type at Start. TrainMoving lifts the
 * object briefly every cycle and then lowers it. The isMain instance also moves the character,
 * lowers the train sound, plays a second sound and locks the player's scale during the lift.
 * LightProblem turns the sprite off at the end of each cycle and makes it flicker in a window
 * before that.
 */
using UnityEngine;
using AC;

public class RepeatedChange : MonoBehaviour
{
	public enum changeType
	{
		TrainMoving,
		LightProblem
	}

	public enum moveType
	{
		Up,
		Down
	}

	public bool isMain;
	public float amplitude;
	public float timeLapse;
	public changeType type;

	private float oldTime;
	private GameObject anna;
	private GameObject trainSound;
	private GameObject trainTadam;
	private Sound trainSoundComponent;
	private Sound trainTadamComponent;
	private SpriteRenderer lightToFlash;
	private int screenFactor;
	private float changeSize;
	private bool upDone;

	void Start ()
	{
		if (type == changeType.TrainMoving)
		{
			// Each move is amplitude / 50 units, e.g. amplitude 5 gives 0.1 up then 0.1 down,
			// which returns the object to where it started.
			changeSize = amplitude / 50f;
			if (isMain)
			{
				// The main instance needs objects named InsideTrain and TrainTadam with Sound
				// components at Start. Unlike the character, these are never looked up again.
				anna = GameObject.Find("AnnaSecondPart");
				trainSound = GameObject.Find("InsideTrain");
				trainSoundComponent = trainSound.GetComponent<Sound>();
				trainTadam = GameObject.Find("TrainTadam");
				trainTadamComponent = trainTadam.GetComponent<Sound>();
			}
		}
		else if (type == changeType.LightProblem)
		{
			lightToFlash = this.gameObject.GetComponent<SpriteRenderer>();
		}
		oldTime = Time.time;
	}

	void Update ()
	{
		if (type == changeType.TrainMoving)
		{
			moveTrain();
		}
		else if (type == changeType.LightProblem)
		{
			lightProblem();
		}
	}

	private void lightProblem()
	{
		// After the reset at timeLapse + 0.75 s, the sprite stays off until timeLapse + 0.3 s.
		// Between 0.6 and 0.75 it keeps its last state.
		if (Time.time - oldTime >= timeLapse + 0.75f)
		{
			lightBlink();
			lightToFlash.enabled = false;
			oldTime = Time.time;
		}
		else if (Time.time - oldTime < timeLapse + 0.6f && Time.time - oldTime >= timeLapse + 0.3f)
		{
			lightBlink();
		}
	}

	private void lightBlink()
	{
		// Next(1, 10) returns 1 to 9, so the sprite is off in about one frame in nine.
		if (new System.Random().Next(1, 10) == 1)
		{
			lightToFlash.enabled = false;
		}
		else
		{
			lightToFlash.enabled = true;
		}
	}

	private void moveTrain()
	{
		// The up move happens once inside the first 0.2 seconds after timeLapse, or on the first
		// frame after timeLapse when a long frame crossed them; upDone stops it repeating every frame.
		if (Time.time - oldTime >= timeLapse && (Time.time - oldTime < timeLapse + 0.2f || !upDone))
		{
			if (!upDone)
			{
				if (isMain)
				{
					// The volume drops to 0.1 for the lift, and the down step sets it back to 0.5.
					trainSoundComponent.SetVolume(0.1f);
					trainTadamComponent.Play();
					KickStarter.player.lockScale = true;
					moveAnna(moveType.Up);
				}
				MoveGameObject(this.gameObject, moveType.Up);
				upDone = true;
			}
		}
		else if (Time.time - oldTime >= timeLapse + 0.2f)
		{
			if (isMain)
			{
				moveAnna(moveType.Down);
				trainSoundComponent.SetVolume(0.5f);
			}
			MoveGameObject(this.gameObject, moveType.Down);
			// Resetting the timer after the lowering makes each cycle about timeLapse + 0.2 s,
			// e.g. a lift roughly every 3.2 s for a timeLapse of 3.
			oldTime = Time.time;
			upDone = false;
			// Every instance clears lockScale here, not only the main one.
			KickStarter.player.lockScale = false;
		}
	}

	private void moveAnna(moveType move)
	{
		// If the character wasn't found before, each move retries the lookup. If it still fails,
		// the character stays put for that move.
		if (anna == null)
		{
			Debug.LogWarning("Anna not found, cannot move her, try again");
			anna = GameObject.Find("AnnaSecondPart");
			if (anna != null)
			{
				MoveGameObject(anna, move);
			}
		}
		else
		{
			MoveGameObject(anna, move);
		}
	}

	private void MoveGameObject(GameObject objectToMove, moveType move)
	{
		if (move == moveType.Up)
		{
			objectToMove.transform.position = objectToMove.transform.position + Vector3.up * changeSize;
		}
		else if (move == moveType.Down)
		{
			objectToMove.transform.position = objectToMove.transform.position + Vector3.down * changeSize;
		}
	}
}
