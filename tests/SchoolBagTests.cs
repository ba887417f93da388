/*
 * Drags items onto a school bag and checks what the item components do when they are dropped on
 * it. Book1 hides the bag's first child and plays a clip, then shrinks and turns the book into the
 * bag before it shows the next hint. GroupL, the last item, triggers the bag's closing animation,
 * hides the Next button and opens the finish panel.
 */
using UnityEngine;
using Xunit;

public class SchoolBagTests {
	/// <summary>
	/// Bag sets these fields so that each test can hand the same objects to its item and check them
	/// afterwards.
	/// </summary>
	GameObject bag, hint, next;

	/// <summary>
	/// The bag keeps the "CapSach" tag and has a BanTay child, which the drop hides. The hint
	/// starts inactive and Next starts active.
	/// </summary>
	GameObject Bag () {
		bag = Scene.Object ("CapSach", "CapSach");
		bag.transform.position = new Vector3 (0f, -2f);
		bag.AddComponent<CircleCollider2D> ();
		bag.AddComponent<Animator> ();
		Scene.Object ("BanTay", parent: bag.transform);
		hint = Scene.Object ("Hint", active: false);
		next = Scene.Object ("Next");
		return bag;
	}

	/// <summary>
	/// Each item gets a collider, a sprite and Dragable2 so it can be picked up at (x, 2).
	/// </summary>
	static GameObject Item (string name, float x) {
		GameObject item = Scene.Object (name);
		item.transform.position = new Vector3 (x, 2f);
		item.AddComponent<CircleCollider2D> ();
		item.AddComponent<SpriteRenderer> ();
		item.AddComponent<Dragable2> ();
		return item;
	}

	[Fact]
	public void ADroppedBookShrinksIntoTheBagAndTheNextHintShows () {
		AudioManager audio = Scene.Start ();
		Bag ();
		Book1 book = Item ("Book1", 3f).AddComponent<Book1> ();
		book.capSach = bag;
		book.banTayChiBook2 = hint;
		book.effect = Scene.Object ("Effect");
		book.audioClip = Scene.Clips (5);

		Scene.Drag (new Vector3 (3f, 2f), new Vector3 (0f, -1.8f));
		Assert.False (bag.transform.GetChild (0).gameObject.activeSelf);
		Assert.True (audio.efxSource.isPlaying);
		// Between 0.46 and 0.52 seconds the book finishes its move, ending at the bag's position,
		// turned 180 degrees with scale 0, and the hint appears.
		Engine.Run (0.46f);
		Assert.False (hint.activeSelf);
		Assert.NotEqual (-2f, book.transform.position.y);
		Engine.Run (0.06f);
		Assert.True (hint.activeSelf);
		Assert.Equal (new Vector3 (0f, -2f), book.transform.position);
		Assert.Equal (180f, book.transform.eulerAngles.z);
		Assert.Equal (0f, book.transform.localScale.x);
		// Once it is stowed, dragging the book again leaves it where it is.
		Scene.Drag (new Vector3 (0f, -2f), new Vector3 (3f, 3f));
		Assert.Equal (new Vector3 (0f, -2f), book.transform.position);
	}

	[Fact]
	public void TheLastItemClosesTheBagAndShowsTheFinishPanel () {
		Scene.Start ();
		Bag ();
		GameObject panel = Scene.Object ("PanelFinish", active: false);
		GroupL group = Item ("GroupL", -3f).AddComponent<GroupL> ();
		group.capSach = bag;
		group.effect = group.effectFinish = Scene.Object ("Effect");
		group.audioClip = Scene.Clips (1) [0];
		group.audioClip1 = Scene.Clips (5);
		group.buttonNext = next;
		group.panel = panel;

		Scene.Drag (new Vector3 (-3f, 2f), new Vector3 (0f, -2f));
		// After three seconds the bag has closed, Next is hidden and the finish panel is up with
		// the group's own clip playing.
		Engine.Run (3f);
		Assert.Equal ("CapSachDong", bag.GetComponent<Animator> ().triggers [0]);
		Assert.False (next.activeSelf);
		Assert.True (panel.activeSelf);
		Assert.Equal (group.audioClip, AudioManager.audioManager.efxSource.clip);
	}
}
