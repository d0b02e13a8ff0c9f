/*
 * Builds the template objects the game's scripts are handed: characters, pillars and coins,
 * crocodiles, the quit prompt, and the shop with its character and coin panels. Each builder makes
 * an object and adds components whose fields are set in Add's callbacks. It then hands any
 * GameObject field still null to Fill and passes the result to Prefab last. Pillar is the one
 * builder that returns an object not yet passed to Prefab, so Checked can add to it and Scenes can
 * place it directly. Character needs the Shop1 prefab, which Scenes builds before the characters.
 */
using UnityEngine;
using static Host.Build;

namespace Host
{
	// The prefabs the scripts instantiate, built fresh for each scene.
	static class Prefabs
	{
		/// <summary>
		/// Twelve names, each used by Scenes as both a ChoiLai field name and the character's
		/// object name; a name with no matching field makes the reflection lookup in Set return
		/// null and fail.
		/// </summary>
		public static readonly string[] Characters = { "Cuu_00", "KimNguu_01", "SongTu_02", "CuGiai_03", "SuTu_10", "XuNu_11", "ThienBinh_12", "ThanNong_13", "NhanMa_20", "MaKet_21", "BaoBinh_22", "SongNgu_23" };

		/// <summary>
		/// A digit template: loai 0 for score digits and 1 for coin digits, as Character chooses;
		/// grows adds HieuUngSo.
		/// </summary>
		static GameObject Digit (string name, int loai, bool grows)
		{
			GameObject go = new GameObject (name);
			Add<So_Destroy> (go, s => s.loai = loai);
			if (grows) Add<HieuUngSo> (go);
			return Prefab (go);
		}

		// A playable character standing at (-3.83, -1.2): body on layer play, feet 1 unit below.
		public static GameObject Character (string name, GameObject shop1)
		{
			GameObject go = Obj (name, -3.83f, -1.2f, null, "Sheep", Play);
			// The collider is 0.8 by 1.8, centred 0.25 below the body: from y -1.2 it spans -2.35
			// to -0.55, reaching just past the pillar tops at Top.
			Box2D (go, 0.8f, 1.8f, -0.25f);
			// Both jump triggers share one clip and both fall triggers another; die calls ktdie at
			// once and die 0.5 s later.
			Animator animator = Clips (go, ("nhay", Host.Clips.Jump), ("nhay2", Host.Clips.Jump), ("roi1", Host.Clips.Fall), ("roi2", Host.Clips.Fall), ("die", Host.Clips.Both ("ktdie", 0.5f, "die")));
			GameObject amNhay = new GameObject ("AmNhay");
			Add<AudioSource> (amNhay);
			// loai 1 marks this jump sound; the music prefabs in Scenes use loai 0.
			Add<AmChinhAll> (amNhay, a => a.loai = 1);
			Add<Sheep_Play> (go, s => {
				s.animator = animator; s.Shop1 = shop1; s.AmNhay = Prefab (amNhay);
				s.checkDat = Spot ("checkDat", -3.83f, Top, go); s.checkSapBay = Spot ("checkSapBay", -3.83f, Top, go);
				// Layer numbers become one-bit masks, e.g. Dat 8 gives 256.
				s.Dat = 1 << Dat; s.DatRong = 1 << DatRong; s.SapBay = 1 << SapBay; s.Cot6RongDie = 1 << Cot6RongDie;
				// Runs after the explicit assignments, so only fields still null get blank
				// prefabs.
				Fill (s);
			});
			GameObject hieuUngCoin = new GameObject ("HieuUngCoin");
			var efx = Add<EfxGcoin> (Obj ("EfxGcoin", 0, 0, hieuUngCoin));
			// Private fields are set by name; posTarget equals the vtCoin spot at (-7, 4) below.
			Set (efx, "posTarget", new Vector3 (-7, 4, 0));
			Set (efx, "speed", 0.2f);
			GameObject cot = Obj ("CotHighScore", 0, -1.2f);
			Add<ChamHighScore> (cot, c => Fill (c));
			Add<XulyCot> (cot);
			// A 0.4 by 2 trigger at the body's height, y -1.2.
			Box2D (cot, 0.4f, 2, 0, true);
			Add<Diem> (go, d => {
				d.vtDiem = Spot ("vtDiem", 0, 4, go); d.vtCoin = Spot ("vtCoin", -7, 4, go);
				d.HieuUngCoin = Prefab (hieuUngCoin); d.CotHighScore = Prefab (cot);
				// Null fields named So... get digit templates: SoCoin... fields get loai 1 without
				// growth, other So... fields loai 0 with HieuUngSo; any other name returns null,
				// so Fill falls back to a blank prefab.
				Fill (d, f => f.StartsWith ("So") ? Digit (f, f.StartsWith ("SoCoin") ? 1 : 0, !f.StartsWith ("SoCoin")) : null);
			});
			return Prefab (go);
		}

		// A pillar spawned at height y: its top collider at the common top, a checkPlay point there.
		public static GameObject Pillar (string name, float y, int layer = Dat, string tag = "Untagged", int vaCham = 0)
		{
			GameObject go = Obj (name, 0, y, null, tag, layer);
			// The offset Top - y keeps the top collider at world height Top whatever y is: y
			// -3.689215 gives 1.489215, y -2 gives -0.2.
			Box2D (go, 1, 0.2f, Top - y);
			Add<XulyCot> (go, x => x.loaiVaCham = vaCham);
			Add<DestroyCot> (go);
			// Returned without Prefab, so callers can add components or, as Scenes does, place it
			// in the scene.
			return go;
		}

		static GameObject Checked (GameObject go, int loai, params (string, System.Func<Animator, System.Collections.IEnumerator>)[] clips)
		{
			Animator animator = Clips (go, clips);
			Add<Cot2_CheckPlay> (go, c => {
				// loai tells the checked pillar kinds apart, 0 to 4 in Pillars; the play mask is
				// the character's layer.
				c.loai = loai; c.animator = animator; c.play = 1 << Play;
				c.checkPlay = Spot ("checkPlay", 0, Top, go);
				// Both check fields share one transform at the top.
				c.checkLoiCot6RoiXuong = c.checkPlay;
				Fill (c);
			});
			return Prefab (go);
		}

		public static void Pillars (GoiCot g)
		{
			// The ice height sits slightly above low, yet every top still lands at Top through
			// Pillar's offset.
			const float low = -3.689215f, ice = -3.671f;
			g.Cot = Prefab (Pillar ("Cot", low));
			g.Cot2 = Checked (Pillar ("Cot2", low), 0, ("cot2chuanbimo", Host.Clips.After ("GoiAmCot2Sap", 0.5f)));
			// Cot3Rong skips Checked: it has no Animator or Cot2_CheckPlay, sits on layer DatRong
			// and has loaiVaCham 30.
			GameObject rong = Pillar ("Cot3Rong", -2, DatRong, "Untagged", 30);
			Add<Cot3Rong> (rong);
			g.Cot3Rong = Prefab (rong);
			g.Cot4roiXuong = Checked (Pillar ("Cot4roiXuong", low, Dat, "Untagged", 4), 1, ("roixuong", Host.Clips.After ("roiXuong", 0.5f)));
			g.Cot5Bang = Checked (Pillar ("Cot5Bang", ice, Dat, "Untagged", 5), 2, ("truot", Host.Clips.After ("roiXuong", 0.5f)));
			g.Cot6Dichuyen = Checked (Pillar ("Cot6Dichuyen", ice, Dat, "Cot6", 6), 3, ("Cot6Tien", Host.Clips.Cot6Tien));
			// No clips are given, so its Animator has none; its layer is the one whose mask
			// Sheep_Play receives as Cot6RongDie.
			g.Cot6Rong = Checked (Pillar ("Cot6Rong", -2, Cot6RongDie, "Cot6Rong"), 4);
			// Placed at the body's height, y -1.2, so the 0.3 radius trigger is level with the
			// character.
			GameObject coin = Obj ("Coin", 0, -1.2f, null, "Coin");
			Add<CircleCollider2D> (coin, c => { c.radius = 0.3f; c.isTrigger = true; });
			Add<XulyCot> (coin);
			g.Coin = Prefab (coin);
		}

		public static GameObject CaSau (int loai)
		{
			// loai 0 gives the tagged CaSau with two clips; any other loai gives the untagged
			// CaSaukhiplaydie with casau2 only.
			GameObject go = Obj (loai == 0 ? "CaSau" : "CaSaukhiplaydie", -3.83f, -4.5f, null, loai == 0 ? "CaSau" : "Untagged");
			Animator animator = loai == 0
				? Clips (go, ("casau2", Host.Clips.Both ("GoiNuoc", 0.5f, "DestroyCaSau")), ("casau3", Host.Clips.CaSauCan))
				: Clips (go, ("casau2", Host.Clips.Both ("AmCaSau1", 0.3f, "DestroyCaSau")));
			Add<CaSau> (go, c => {
				c.loai = loai; c.animator = animator; c.play = 1 << Play;
				// The check point starts at -4.5; casau3 lifts it 3.3, to -1.2, the character's
				// body height.
				c.CaSauCheckPlay = Spot ("CaSauCheckPlay", -3.83f, -4.5f, go);
				c.vtNuoc = Spot ("vtNuoc", -3.83f, -3.5f, go); c.vtNuoc1 = Spot ("vtNuoc1", -4.5f, -3.5f, go);
				c.vtNuoc2 = Spot ("vtNuoc2", -3.2f, -3.5f, go); c.vtNuockhiplaydie = Spot ("vtNuockhiplaydie", -3.83f, -3.3f, go);
				Fill (c);
			});
			return Prefab (go);
		}

		public static GameObject QuitG ()
		{
			GameObject go = Obj ("QuitG", 0, 0, null, "Quit");
			// QuitSangLen calls Destroy 0.3 s after it fires.
			Add<QuitG> (go, q => q.animator = Clips (go, ("QuitSangLen", Host.Clips.After ("Destroy", 0.3f))));
			// Two 1.5 by 1 box colliders, Return at x -2 and QuitGame at x 2.
			Box (Obj ("Return", -2, -1, go), 1.5f, 1);
			Box (Obj ("QuitGame", 2, -1, go), 1.5f, 1);
			return Prefab (go);
		}

		// The round's summary and the shop: panels at fixed spots on the screen.
		public static GameObject Shop1 ()
		{
			GameObject go = Obj ("Shop1", 0, 0, null, "Shop");
			// The "" clip runs when the shop appears and shows the round summary; shop1 and shop1b
			// switch panels through the Animator's state.
			Animator animator = Clips (go, ("", Host.Clips.ShopHien), ("shop2", Host.Clips.ShopMo), ("shopluon", Host.Clips.ShopMo),
				("shop1", Host.Clips.ShopPanel ("chara", "DestroyShop1b", "Shop2Chara")), ("shop1b", Host.Clips.ShopPanel ("coin", "DestroyShop2Chara", "GoiNutGcoinShop")), ("shopClose", Host.Clips.ShopDong));
			GameObject clickShop = new GameObject ("clickShop");
			Add<DestroyCu> (clickShop);
			Add<Shop> (go, s => {
				s.animator = animator; s.clickShop = Prefab (clickShop);
				s.QLyVtShop = CharacterShop (); s.GCoinShop = CoinShop ();
				s.nutShop = Spot ("nutShop", 0, -0.5f, go); s.nutCharacter = Spot ("nutCharacter", -6.5f, 1.5f, go);
				s.nutCoin = Spot ("nutCoin", -6.5f, 0, go); s.nutTat = Spot ("nutTat", 7, 4, go);
				s.vtCuuDangSuDung_Shop = Spot ("vtCuuDangSuDung_Shop", -3.3f, 0.5f, go); s.vtCuuBan_Shop = Spot ("vtCuuBan_Shop", 3.53f, 0.5f, go);
				s.vtScore = Spot ("vtScore", 0, 3.6f, go); s.vtHighScore = Spot ("vtHighScore", 0, 2.8f, go);
				s.vtCoin = Spot ("vtCoin", 0, 2, go); s.vtGcoin_Tong = Spot ("vtGcoin_Tong", 6, 4.3f, go);
				// Every remaining null GameObject field gets a DestroyHienThi prefab, loai 1 for
				// names starting SoCoin_Tong and 0 otherwise; this make never returns null, so no
				// blank is used.
				Fill (s, f => {
					GameObject shown = new GameObject (f);
					Add<DestroyHienThi> (shown, d => d.loai = f.StartsWith ("SoCoin_Tong") ? 1 : 0);
					return Prefab (shown);
				});
			});
			// Six buttons, one per TypeButton value 0 to 5 and named after it, three on the left
			// and three on the right at y -4.3.
			float[] x = { -7.5f, -6, -4.5f, 3, 4.5f, 6 };
			for (int i = 0; i < 6; i++) {
				GameObject b = Obj (((ButtonOnline.TypeButton)i).ToString (), x[i], -4.3f, go);
				Box (b, 1, 0.6f);
				Add<SpriteRenderer> (b);
				// The callback runs inside Add before i changes, so it reads the current i.
				Add<ButtonOnline> (b, o => o.typeButton = (ButtonOnline.TypeButton)i);
			}
			// Two sound buttons, loai 0 at y 1.5 and loai 1 at 0.5, each with its own TatAm prefab
			// of the same loai.
			for (int loai = 0; loai < 2; loai++) {
				GameObject tatAm = new GameObject ("TatAm" + loai);
				Add<DestroyTatAm> (tatAm, d => d.loai = loai);
				int l = loai;
				Add<NutAmthanhTong> (Obj ("NutAmthanhTong" + loai, 7.5f, 1.5f - loai, go), n => { n.loai = l; n.tatAm = Prefab (tatAm); });
			}
			return Prefab (go);
		}

		// The character shop's grid: 3 rows by 4, 1.6 apart across and 1.5 down.
		static GameObject CharacterShop ()
		{
			GameObject go = Obj ("QLyVtShop", 0, 0, null, "QuanLyVtShop");
			// DaMo is tagged DaMua and gets loai 1; SuDung is tagged SuDung and gets loai 2.
			GameObject daMo = new GameObject ("DaMo") { tag = "DaMua" }, suDung = new GameObject ("SuDung") { tag = "SuDung" };
			Add<DaMuaSuDung> (daMo, d => d.loai = 1);
			Add<DaMuaSuDung> (suDung, d => d.loai = 2);
			Add<QuanlyVtShop> (go, q => {
				q.DaMo = Prefab (daMo); q.SuDung = Prefab (suDung);
				for (int r = 0; r < 3; r++)
					for (int c = 0; c < 4; c++) {
						int row = r, colum = c;
						// Slot Vt rc sits at x -2.4 + 1.6c, y 1.5 - 1.5r, so Vt23 lands at (2.4,
						// -1.5); there are twelve slots, as many as Characters.
						GameObject slot = Obj ("Vt" + r + c, -2.4f + 1.6f * c, 1.5f - 1.5f * r, go);
						Add<ClickCharaShop> (slot, k => { k.row = row; k.colum = colum; });
						// QuanlyVtShop needs fields Vt00 through Vt23 for Set to find.
						Set (q, "Vt" + r + c, slot.transform);
					}
				// Leftover null fields get DestroyKhoa prefabs named after them.
				Fill (q, f => {
					GameObject icon = new GameObject (f);
					Add<DestroyKhoa> (icon);
					return Prefab (icon);
				});
			});
			return Prefab (go);
		}

		// The coin shop: six pack slots, two columns of three.
		static GameObject CoinShop ()
		{
			GameObject go = Obj ("GCoinShop", 0, 0);
			Add<DestroyShop1bGcoin> (go);
			Add<MuaCoin> (go, m => {
				for (int i = 0; i < 6; i++)
					Set (m, "vtcoin_Muc" + (i + 1), Spot ("vtcoin_Muc" + (i + 1), i % 2 == 0 ? -1.5f : 1.5f, 1.5f - 1.5f * (i / 2), go));
				Fill (m);
			});
			return Prefab (go);
		}
	}
}
