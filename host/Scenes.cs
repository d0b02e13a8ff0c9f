/*
 * Registers one builder per scene name for Engine.LoadScene and builds each scene from code.
 * Splash holds a Drabevia whose appearing clip calls goiman1 after 2 s. Man1 builds the game with
 * its controls, shop, characters, pillars, crocodiles, music and buttons, and TutorialGame is Man1
 * plus the Train guide.
 */
using UnityEngine;
using static Host.Build;

namespace Host
{
	// The scenes, built in code the way the editor lays them out.
	public static class Scenes
	{
		/// <summary>
		/// Seven starting pillar x positions; -3.83 is the character's x, so it starts on a pillar.
		/// </summary>
		public static readonly float[] PillarSpots = { 4.48f, 2.11f, -0.09f, -2.06f, -3.83f, -5.45f, -6.88f };

		public static void Register ()
		{
			Engine.scenes["Splash"] = Splash;
			Engine.scenes["Man1"] = Man1;
			// The scene name differs from the builder's name.
			Engine.scenes["TutorialGame"] = Tutorial;
		}

		static void Splash ()
		{
			GameObject go = Obj ("Drabevia", 0, 0);
			Add<Drabevia> (go);
			Clips (go, ("", Host.Clips.After ("goiman1", 2)));
		}

		static void Man1 ()
		{
			Add<DieuKhienClick> (Obj ("DieuKhienClick", 0, 0));
			Add<AndroidAdMobBanner> (Obj ("AndroidAdMobBanner", 0, -4.8f), b => b.typePosBanner = TypePosBanner.SmartBanner_LowerCenter);

			GameObject shop1 = Prefabs.Shop1 ();
			GameObject choiLai = Obj ("ChoiLai", 0, 0);
			Add<ChoiLai> (choiLai, c => {
				// One character prefab per name, all sharing the single shop1 prefab.
				foreach (string name in Prefabs.Characters) Set (c, name, Prefabs.Character (name, shop1));
				c.vtPlay = Spot ("vtPlay", -3.83f, -1.2f, choiLai); c.vtOkey = Spot ("vtOkey", 0, 2, choiLai);
				Fill (c);
			});
			Add<GoiCot> (Obj ("GoiCot", 0, 0), Prefabs.Pillars);
			// Pillar returns a scene object, which is placed here at each spot.
			foreach (float x in PillarSpots) Prefabs.Pillar ("Cot", -3.689215f).transform.position = new Vector3 (x, -3.689215f, 0);
			// A 22 by 20 trigger centred at x -20, spanning x -31 to -9, left of every pillar
			// spot.
			Box2D (Obj ("DestroyCot", -20, 0, null, "DestroyCot"), 22, 20, 0, true);
			Add<KiemTraClick_GoiCaSau> (Obj ("KiemTraClick_GoiCaSau", 0, 0), k => { k.CaSau = Prefabs.CaSau (0); k.CaSaukhiplaydie = Prefabs.CaSau (1); });
			Add<GoiNhacNen> (Obj ("GoiNhacNen", 0, 0), g => { g.NhacNen = Music ("NhacNen"); g.NhacNen1 = Music ("NhacNen1"); });
			Add<Quit> (Obj ("Quit", 0, 0), q => q.QuitG = Prefabs.QuitG ());

			GameObject nut = Obj ("NutMoShop", 6.5f, 3.5f, null, "NutMoShop");
			Add<NutMoShop> (nut);
			Box (Obj ("vtNutMoShop", 6.5f, 3.5f, nut), 1.4f, 0.8f);

			float[] x0 = { 0, -6.5f, 6.5f };
			for (int i = 0; i < 3; i++) {
				// Button 0 sits at the centre, 1 and 2 at (-6.5, -3.5) and (6.5, -3.5); only these
				// two get anchors.
				GameObject b = Obj (((TypeButton)i).ToString (), x0[i], i == 0 ? 0 : -3.5f);
				Add<SpriteRenderer> (b);
				Add<ButtonStartGame> (b, s => s.typeButton = (TypeButton)i);
				if (i > 0) Add<AnchorPoints> (b, a => a.typeAnchor = TypeAnchor.PointAnchor);
			}
		}

		static GameObject Music (string name)
		{
			GameObject go = new GameObject (name) { tag = "NhacNen" };
			Add<AudioSource> (go);
			Add<AmChinhAll> (go, a => a.loai = 0);
			return Prefab (go);
		}

		static void Tutorial ()
		{
			Man1 ();
			GameObject hand = Obj ("hand", 0, 0), arrow = Obj ("arrow", 0, 0), light = Obj ("LightToDark", 0, 0);
			// The light starts inactive.
			light.SetActive (false);
			GameObject train = Obj ("Train", 0, 0);
			Add<Train> (train, t => {
				Set (t, "hand_Obj", hand); Set (t, "arrow_Obj", arrow); Set (t, "LightToDark", light);
				Set (t, "posHand", new[] { Spot ("posHand0", -4.5f, -2, train), Spot ("posHand1", 4.5f, -2, train) });
				Set (t, "posArrow", new[] { Spot ("posArrow0", -4.5f, 0, train), Spot ("posArrow1", 4.5f, 0, train) });
			});
		}
	}
}
