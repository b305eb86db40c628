/*
 * Holds the chapter number that SelectChapterManager saves when this button is tapped.
 */
using UnityEngine;

public class ChapterButton : MonoBehaviour {
	public int ChapterNum;
}
