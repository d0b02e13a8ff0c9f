using System.Collections;
using UnityEngine;

namespace Host
{
	// The animation assets' part: what each clip moves and which events it calls, frame by frame.
	static class Clips
	{
		static IEnumerator Wait (float seconds)
		{
			float end = Time.time + seconds - Time.frame / 2;
			while (Time.time < end) yield return null;
		}

		static void Call (Animator a, string method)
		{
			a.gameObject.SendMessage (method);
		}

		static IEnumerator Move (Transform t, float dy, float seconds)
		{
			float y = t.localPosition.y;
			int n = System.Math.Max (1, (int)System.Math.Round (seconds / Time.frame));
			for (int i = 1; i <= n; i++) {
				t.localPosition = new Vector3 (t.localPosition.x, y + dy * i / n, t.localPosition.z);
				yield return null;
			}
		}

		// Character: nhay, nhay2. Up in 3 frames, so a pillar sliding under a two-pillar jump passes clear of the
		// body; at the top until frame 9, then down over 9 frames as an even jump comes down.
		public static IEnumerator Jump (Animator a)
		{
			Transform t = a.transform;
			float y = t.localPosition.y;
			for (int i = 1; i <= 18; i++) {
				float k = i <= 9 ? System.Math.Min (1, i / 3f) : (18 - i) / 9f;
				t.localPosition = new Vector3 (t.localPosition.x, y + k, t.localPosition.z);
				yield return null;
			}
			Call (a, "KiemTraNhay");
		}

		// Character: roi1, roi2.
		public static IEnumerator Fall (Animator a)
		{
			Call (a, "GoiAmSeRoi");
			yield return Move (a.transform, -2, 0.3f);
			Call (a, "GoiHieuUngNuoc");
		}

		// An event some seconds after the trigger (pillars, the splash's goiman1, the quit prompt's Destroy).
		public static System.Func<Animator, IEnumerator> After (string method, float seconds)
		{
			return a => Then (a, seconds, method);
		}

		static IEnumerator Then (Animator a, float seconds, string method)
		{
			yield return Wait (seconds);
			Call (a, method);
		}

		// An event at the start and another some seconds later (character die, Cot6Tien, the crocodiles' casau2).
		public static System.Func<Animator, IEnumerator> Both (string first, float seconds, string then)
		{
			return a => { Call (a, first); return Then (a, seconds, then); };
		}

		// Cot6Dichuyen: Cot6Tien carries the character one spot on: the pillar's top slides forward as the row
		// moves back, then ChamCot6 half a second after ChamCot6dau.
		public static IEnumerator Cot6Tien (Animator a)
		{
			Call (a, "ChamCot6dau");
			BoxCollider2D top = a.GetComponent<BoxCollider2D> ();
			for (int i = 1; i <= 3; i++) {
				top.offset = new Vector2 (0.54f * i, top.offset.y);
				yield return null;
			}
			yield return Then (a, 0.45f, "ChamCot6");
		}

		// Crocodile loai 0: casau3 moves its check point up onto the character.
		public static IEnumerator CaSauCan (Animator a)
		{
			yield return Move (a.GetComponent<CaSau> ().CaSauCheckPlay, 3.3f, 0.5f);
		}

		// Shop: on appearing, the round's summary.
		public static IEnumerator ShopHien (Animator a)
		{
			Call (a, "HienThiDiem");
			Call (a, "HienThiCoinTong");
			yield break;
		}

		// Shop: shop2 and shopluon open the shop panel.
		public static IEnumerator ShopMo (Animator a)
		{
			yield return Wait (0.3f);
			a.state = "panel";
			Call (a, "KiemTraCheckLuon");
		}

		// Shop: shop1 shows the character panel, shop1b the coin panel; each takes the other panel away. A
		// panel already shown stays as it is.
		public static System.Func<Animator, IEnumerator> ShopPanel (string panel, string hide, string show)
		{
			return a => Panel (a, panel, hide, show);
		}

		static IEnumerator Panel (Animator a, string panel, string hide, string show)
		{
			if (a.state != panel) {
				a.state = panel;
				Call (a, hide);
				Call (a, show);
			}
			yield return Then (a, 0.3f, "CheckVeTrue");
		}

		// Shop: shopClose closes the panel, or from the summary starts a new round.
		public static IEnumerator ShopDong (Animator a)
		{
			yield return Wait (0.3f);
			if (a.state != "") {
				a.state = "";
				foreach (string m in new[] { "DestroyShop2Chara", "DestroyShop1b", "ShopClose", "CheckShop1", "CheckVeTrue" }) Call (a, m);
			} else {
				Call (a, "DestroyHienThi");
				Call (a, "LoadMan");
			}
		}
	}
}
