/*
 * Steps a column left across fixed x landing positions each time DieuKhienClick.ktNhay signals a
 * jump, and shrinks it as it goes: one position per jump when DieuKhienClick.kiemTraClick is 1,
 * two when it is 2. During a jump, Update classifies the current x into a band code once. It then
 * moves by a fixed fraction of the gap each frame until the next move would overshoot, and snaps
 * to the target x and scale. When ktNhay turns false, a one-time pass rearms the per-jump latches
 * and forces the column onto its band's landing x. If the column barely moved since the last
 * landing, that pass pushes it one position further.
 */
using UnityEngine;

/// <summary>
/// Xử lý di chuyển cột theo từng bước nhảy, theo kiểu click (kiemTraClick == 1 hoặc 2).
/// </summary>
public class XulyCot : MonoBehaviour
{
    public int loai;
    /// <summary>
    /// Selects side effects: 4, 5 and 6 fetch the Animator in Start. 4 and 5 fire animator triggers
    /// when the steps reach x -3.83, and 30 sets Sheep_Play.ischeckRong there. 6 clears
    /// Sheep_Play.playDungIm when the end-of-jump pass places the column at -3.83.
    /// </summary>
    public int loaiVaCham;
    /// <summary>
    /// Start overwrites this with the object's own Animator for loaiVaCham 4 to 6; the triggers at
    /// -3.83 use it for 4 and 5.
    /// </summary>
    public Animator animator;

    /// <summary>
    /// Band code chosen from x. Codes 1 to 7 are the bands from right to left, holding landing x
    /// 4.48, 2.11, -0.09, -2.06, -3.83, -5.45, and anything at or below -6.38. 100 is x near 11 and
    /// 200 is x near 12. It keeps its old value when x falls in no band.
    /// </summary>
    private int checkchay;
    /// <summary>
    /// One-shot latches: khoa and khoa_1 let each mode classify x only once per jump, and khoa200,
    /// khoa100_1 and khoa200_1 let the off-right teleports happen once; the end-of-jump pass resets
    /// only the latches of the mode current at that moment.
    /// </summary>
    private bool khoa = true, khoa200 = true, khoa100_1 = true, khoa200_1 = true, khoa_1 = true;
    /// <summary>
    /// chinhChuyen splits each gap between landings into moves of gap / 3.45; tx holds the current
    /// move length and is recomputed before every test.
    /// </summary>
    private float tx = 0.08f, chinhChuyen = 3.45f;
    /// <summary>
    /// Earliest Time.time for the next move. Setting it to Time.time + 0.001 after a move keeps the
    /// test false for the rest of that frame, so at most one move happens per Update.
    /// </summary>
    private float t;
    private float dichuyen;
    private float toadox, scalex, scaley;
    /// <summary>
    /// khoaxuly arms the end-of-jump pass once movement has run; khoadichuyen is cleared on
    /// reaching a target so the column stays put until that pass sets it back.
    /// </summary>
    private bool khoaxuly = true, khoadichuyen = true;
    /// <summary>
    /// x after the previous landing (the spawn x before the first), used to spot a column that did
    /// not advance over a jump.
    /// </summary>
    private float xuLyLoiCot;
    private int tiep;
    /// <summary>
    /// True until the first Update, which lets the movement branch run once for a new column even
    /// while ktNhay is false.
    /// </summary>
    private bool vuaRa;

    void Start()
    {
        if (loaiVaCham == 4 || loaiVaCham == 5 || loaiVaCham == 6)
            animator = GetComponent<Animator>();
        vuaRa = true;
        toadox = transform.position.x;
        // Seeding with the start x makes the first stuck check compare against where the column
        // began.
        xuLyLoiCot = toadox;
        // The bands do not overlap, so at most one test matches; a start x in none of them leaves
        // checkchay at 0 until Update classifies it.
        if (toadox >= 3.9699998f && toadox <= 4.99f) checkchay = 1;
        if (toadox <= 2.62f && toadox >= 1.5999999f) checkchay = 2;
        if (toadox <= 0.120000005f && toadox >= -0.3f) checkchay = 3;
        if (toadox >= -2.57f && toadox <= -1.55f) checkchay = 4;
        if (toadox >= -4.34f && toadox <= -3.32f) checkchay = 5;
        if (toadox >= -5.96f && toadox <= -4.94f) checkchay = 6;
        if (toadox <= -6.38f) checkchay = 7;
        // Columns starting right of x 5, such as those near 11 or 12 that Update teleports, get a
        // larger starting scale.
        if (toadox > 5f)
            transform.localScale = new Vector3(1.05f, 1.13f, 0f);
    }

    void Update()
    {
        // While any active object tagged Quit exists the whole Update is skipped, so the column
        // freezes mid-move and the end-of-jump pass waits as well.
        GameObject obQuit = GameObject.FindWithTag("Quit");
        if (obQuit) return;

        // Movement runs while a jump is signalled, or on the first frame, until a target is
        // reached; once khoadichuyen is false this block stays off until the end-of-jump pass
        // re-enables it.
        if ((vuaRa || DieuKhienClick.ktNhay) && khoadichuyen)
        {
            // Arms the end-of-jump pass; without it the snap and stuck check would not run after
            // this jump.
            khoaxuly = true;
            vuaRa = false;
            // Two-position mode: each jump carries the column two landing positions left.
            if (DieuKhienClick.kiemTraClick == 2)
            {
                toadox = transform.position.x;
                // Classify only on the jump's first frame, since x changes with every move and a
                // later test could match a different band.
                if (khoa)
                {
                    if (toadox >= 3.9699998f && toadox <= 4.99f) checkchay = 1;
                    if (toadox <= 2.62f && toadox >= 1.5999999f) checkchay = 2;
                    if (toadox <= 0.120000005f && toadox >= -0.3f) checkchay = 3;
                    if (toadox >= -2.57f && toadox <= -1.55f) checkchay = 4;
                    if (toadox >= -4.34f && toadox <= -3.32f) checkchay = 5;
                    if (toadox >= -5.96f && toadox <= -4.94f) checkchay = 6;
                    if (toadox <= -6.38f) checkchay = 7;
                    if (toadox <= 12.1f && toadox >= 11.9f) checkchay = 200;
                    // A column near 11 is placed at 4.48 at once and flagged with tiep so it
                    // finishes the jump at 2.11, two positions on in the 11, 4.48, 2.11 sequence.
                    // In this mode code 100 has no branch of its own.
                    if (toadox >= 10.9f && toadox <= 11.1f)
                    {
                        transform.position = new Vector3(4.48f, transform.position.y, transform.position.z);
                        tiep = 1;
                        checkchay = 100;
                    }
                    khoa = false;
                }

                if (Time.time > t)
                {
                    toadox = transform.position.x;
                    if (tiep == 1)
                    {
                        // Each step covers half the slide from 4.48 to 2.11 before the snap.
                        tx = (4.48f - 2.11f) / 2;
                        // With a move of 1.185 the first lands at about 3.295, right on the
                        // threshold 2.11 + 1.185, so one or two moves later it is snapped to 2.11
                        // with scale (1, 1.05).
                        if (toadox > 2.11f + tx)
                        {
                            transform.position = new Vector3(toadox - (4.48f - 2.11f) / 2, transform.position.y, transform.position.z);
                            scalex = transform.localScale.x; scaley = transform.localScale.y;
                            transform.localScale = new Vector3(scalex - 0.01f, scaley - 0.016f, 0f);
                            t = Time.time + 0.001f;
                        }
                        else
                        {
                            transform.position = new Vector3(2.11f, transform.position.y, transform.position.z);
                            transform.localScale = new Vector3(1f, 1.05f, 0f);
                            tiep = 0;
                            khoadichuyen = false;
                        }
                    }

                    // A column near 12 goes straight to 4.48 and stops for this jump; khoa200
                    // keeps the teleport from repeating.
                    if (checkchay == 200 && khoa200)
                    {
                        transform.position = new Vector3(4.48f, transform.position.y, transform.position.z);
                        khoa200 = false;
                        khoadichuyen = false;
                    }
                    // Trace with move 4.57 / 3.45 ≈ 1.325: 4.48 → 3.155 → 1.831 → 0.506. Since
                    // 0.506 is not above -0.09 + 1.325, the column snaps to -0.09 with scale 0.95
                    // after three moves.
                    if (checkchay == 1)
                    {
                        tx = 4.57f / chinhChuyen;
                        // The test refuses a move that would pass the target; the else branch then
                        // sets the exact landing x and a fixed scale, discarding the shrink built
                        // up by the moves.
                        if (toadox > -0.09f + tx)
                        {
                            transform.position = new Vector3(toadox - 4.57f / chinhChuyen, transform.position.y, transform.position.z);
                            scalex = transform.localScale.x; scaley = transform.localScale.y;
                            transform.localScale = new Vector3(scalex - 0.02f, scaley - 0.036f, 0f);
                            t = Time.time + 0.001f;
                        }
                        else { transform.position = new Vector3(-0.09f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.95f, 0.95f, 0f); khoadichuyen = false; }
                    }
                    // Each band follows the same pattern: gap divided by chinhChuyen, a per-move
                    // shrink, then a landing scale equal to the one the end-of-jump pass uses for
                    // that band.
                    if (checkchay == 2)
                    {
                        tx = 4.17f / chinhChuyen;
                        if (toadox > -2.06f + tx)
                        {
                            transform.position = new Vector3(toadox - 4.17f / chinhChuyen, transform.position.y, transform.position.z);
                            scalex = transform.localScale.x; scaley = transform.localScale.y;
                            transform.localScale = new Vector3(scalex - 0.02f, scaley - 0.03f, 0f);
                            t = Time.time + 0.001f;
                        }
                        else { transform.position = new Vector3(-2.06f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.9f, 0.9f, 0f); khoadichuyen = false; }
                    }
                    if (checkchay == 3)
                    {
                        tx = 3.74f / chinhChuyen;
                        if (toadox > -3.83f + tx)
                        {
                            transform.position = new Vector3(toadox - 3.74f / chinhChuyen, transform.position.y, transform.position.z);
                            scalex = transform.localScale.x; scaley = transform.localScale.y;
                            transform.localScale = new Vector3(scalex - 0.02f, scaley - 0.02f, 0f);
                            t = Time.time + 0.001f;
                        }
                        else
                        {
                            // Reaching -3.83 here fires the type-specific effect; it happens only
                            // when the moves finish, not when the end-of-jump pass forces the
                            // column to -3.83.
                            transform.position = new Vector3(-3.83f, transform.position.y, transform.position.z);
                            transform.localScale = new Vector3(0.85f, 0.85f, 0f);
                            if (loaiVaCham == 4) animator.SetTrigger("roixuong");
                            else if (loaiVaCham == 5) animator.SetTrigger("truot");
                            else if (loaiVaCham == 30) Sheep_Play.ischeckRong = true;
                            khoadichuyen = false;
                        }
                    }
                    if (checkchay == 4)
                    {
                        // Bands 4 to 6 use the full distance between landings; band 4 covers 5.45
                        // - 2.06 = 3.39, about 0.983 per move.
                        tx = (5.45f - 2.06f) / chinhChuyen;
                        if (toadox > -5.45f + tx)
                        {
                            transform.position = new Vector3(toadox - (5.45f - 2.06f) / chinhChuyen, transform.position.y, transform.position.z);
                            scalex = transform.localScale.x; scaley = transform.localScale.y;
                            transform.localScale = new Vector3(scalex - 0.02f, scaley - 0.03f, 0f);
                            t = Time.time + 0.001f;
                        }
                        else { transform.position = new Vector3(-5.45f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.8f, 0.75f, 0f); khoadichuyen = false; }
                    }
                    if (checkchay == 5)
                    {
                        tx = (6.88f - 3.83f) / chinhChuyen;
                        if (toadox > -6.88f + tx)
                        {
                            transform.position = new Vector3(toadox - (6.88f - 3.83f) / chinhChuyen, transform.position.y, transform.position.z);
                            scalex = transform.localScale.x; scaley = transform.localScale.y;
                            transform.localScale = new Vector3(scalex - 0.02f, scaley - 0.038f, 0f);
                            t = Time.time + 0.001f;
                        }
                        else { transform.position = new Vector3(-6.88f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.75f, 0.66f, 0f); khoadichuyen = false; }
                    }
                    if (checkchay == 6)
                    {
                        tx = (8.11f - 5.45f) / chinhChuyen;
                        if (toadox > -8.11f + tx)
                        {
                            transform.position = new Vector3(toadox - (8.11f - 5.45f) / chinhChuyen, transform.position.y, transform.position.z);
                            scalex = transform.localScale.x; scaley = transform.localScale.y;
                            transform.localScale = new Vector3(scalex - 0.02f, scaley - 0.0368f, 0f);
                            t = Time.time + 0.001f;
                        }
                        else { transform.position = new Vector3(-8.11f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.7f, 0.7f, 0f); khoadichuyen = false; }
                    }
                    if (checkchay == 7)
                    {
                        // Band 7 has no target: each move shifts about 0.771 further left and
                        // khoadichuyen is never cleared, so the column keeps sliding as long as
                        // ktNhay stays true.
                        transform.position = new Vector3(toadox - (8.11f - 5.45f) / chinhChuyen, transform.position.y, transform.position.z);
                        t = Time.time + 0.001f;
                    }
                }
            }
            else if (DieuKhienClick.kiemTraClick == 1)
            {
                // One-position mode: the same bands, but each jump moves the column to the next
                // landing x on its left.
                toadox = transform.position.x;
                if (khoa_1)
                {
                    if (toadox >= 3.9699998f && toadox <= 4.99f) checkchay = 1;
                    if (toadox <= 2.62f && toadox >= 1.5999999f) checkchay = 2;
                    if (toadox <= 0.120000005f && toadox >= -0.3f) checkchay = 3;
                    if (toadox >= -2.57f && toadox <= -1.55f) checkchay = 4;
                    if (toadox >= -4.34f && toadox <= -3.32f) checkchay = 5;
                    if (toadox >= -5.96f && toadox <= -4.94f) checkchay = 6;
                    if (toadox <= -6.38f) checkchay = 7;
                    if (toadox <= 12.1f && toadox >= 11.9f) checkchay = 200;
                    // Unlike two-position mode, a column near 11 is only flagged here; it is moved
                    // to 4.48 in the timed block below.
                    if (toadox >= 10.9f && toadox <= 11.1f) checkchay = 100;
                    khoa_1 = false;
                }

                if (Time.time > t)
                {
                    toadox = transform.position.x;
                    // In this mode x near 11 goes to 4.48 and x near 12 goes to 11, so a column
                    // starting at 12 needs two jumps to reach 4.48.
                    if (checkchay == 100 && khoa100_1)
                    {
                        transform.position = new Vector3(4.48f, transform.position.y, transform.position.z);
                        khoa100_1 = false;
                        khoadichuyen = false;
                    }
                    if (checkchay == 200 && khoa200_1)
                    {
                        transform.position = new Vector3(11f, transform.position.y, transform.position.z);
                        khoa200_1 = false;
                        khoadichuyen = false;
                    }
                    if (checkchay == 1)
                    {
                        // Trace with move 2.37 / 3.45 ≈ 0.687: 4.48 → 3.793 → 3.106 → 2.419. Since
                        // 2.419 is not above 2.797, the column snaps to 2.11 with scale (1, 1.05).
                        tx = (4.48f - 2.11f) / chinhChuyen;
                        if (toadox > 2.11f + tx)
                        {
                            transform.position = new Vector3(toadox - (4.48f - 2.11f) / chinhChuyen, transform.position.y, transform.position.z);
                            scalex = transform.localScale.x; scaley = transform.localScale.y;
                            transform.localScale = new Vector3(scalex - 0.01f, scaley - 0.016f, 0f);
                            t = Time.time + 0.001f;
                        }
                        else { transform.position = new Vector3(2.11f, transform.position.y, transform.position.z); transform.localScale = new Vector3(1f, 1.05f, 0f); khoadichuyen = false; }
                    }
                    if (checkchay == 2)
                    {
                        tx = (2.11f + 0.09f) / chinhChuyen;
                        if (toadox > -0.09f + tx)
                        {
                            transform.position = new Vector3(toadox - (2.11f + 0.09f) / chinhChuyen, transform.position.y, transform.position.z);
                            scalex = transform.localScale.x; scaley = transform.localScale.y;
                            transform.localScale = new Vector3(scalex - 0.01f, scaley - 0.02f, 0f);
                            t = Time.time + 0.001f;
                        }
                        else { transform.position = new Vector3(-0.09f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.95f, 0.95f, 0f); khoadichuyen = false; }
                    }
                    if (checkchay == 3)
                    {
                        tx = (2.06f - 0.09f) / chinhChuyen;
                        if (toadox > -2.06f + tx)
                        {
                            transform.position = new Vector3(toadox - (2.06f - 0.09f) / chinhChuyen, transform.position.y, transform.position.z);
                            scalex = transform.localScale.x; scaley = transform.localScale.y;
                            transform.localScale = new Vector3(scalex - 0.01f, scaley - 0.01f, 0f);
                            t = Time.time + 0.001f;
                        }
                        else { transform.position = new Vector3(-2.06f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.9f, 0.9f, 0f); khoadichuyen = false; }
                    }
                    if (checkchay == 4)
                    {
                        // This band lands at -3.83 in one position from -2.06, so the
                        // type-specific effects fire here in this mode.
                        tx = 1.77f / chinhChuyen;
                        if (toadox > -3.83f + tx)
                        {
                            transform.position = new Vector3(toadox - 1.77f / chinhChuyen, transform.position.y, transform.position.z);
                            scalex = transform.localScale.x; scaley = transform.localScale.y;
                            transform.localScale = new Vector3(scalex - 0.01f, scaley - 0.01f, 0f);
                            t = Time.time + 0.001f;
                        }
                        else
                        {
                            transform.position = new Vector3(-3.83f, transform.position.y, transform.position.z);
                            transform.localScale = new Vector3(0.85f, 0.85f, 0f);
                            if (loaiVaCham == 4) animator.SetTrigger("roixuong");
                            else if (loaiVaCham == 5) animator.SetTrigger("truot");
                            else if (loaiVaCham == 30) Sheep_Play.ischeckRong = true;
                            khoadichuyen = false;
                        }
                    }
                    if (checkchay == 5)
                    {
                        tx = (5.45f - 3.83f) / chinhChuyen;
                        if (toadox > -5.45f + tx)
                        {
                            transform.position = new Vector3(toadox - (5.45f - 3.83f) / chinhChuyen, transform.position.y, transform.position.z);
                            scalex = transform.localScale.x; scaley = transform.localScale.y;
                            transform.localScale = new Vector3(scalex - 0.01f, scaley - 0.0204f, 0f);
                            t = Time.time + 0.001f;
                        }
                        else { transform.position = new Vector3(-5.45f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.8f, 0.75f, 0f); khoadichuyen = false; }
                    }
                    if (checkchay == 6)
                    {
                        tx = (6.88f - 5.45f) / chinhChuyen;
                        if (toadox > -6.88f + tx)
                        {
                            transform.position = new Vector3(toadox - (6.88f - 5.45f) / chinhChuyen, transform.position.y, transform.position.z);
                            scalex = transform.localScale.x; scaley = transform.localScale.y;
                            transform.localScale = new Vector3(scalex - 0.01f, scaley - 0.0184f, 0f);
                            t = Time.time + 0.001f;
                        }
                        else { transform.position = new Vector3(-6.88f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.75f, 0.66f, 0f); khoadichuyen = false; }
                    }
                    if (checkchay == 7)
                    {
                        // Band 7 slides on without a target here too, using the same 0.771 move as
                        // two-position mode.
                        transform.position = new Vector3(toadox - (8.11f - 5.45f) / chinhChuyen, transform.position.y, transform.position.z);
                        t = Time.time + 0.001f;
                    }
                }
            }
        }

        // End-of-jump pass: runs once after ktNhay drops, because khoaxuly is cleared here and set
        // again only when movement runs.
        if (!DieuKhienClick.ktNhay && khoaxuly)
        {
            khoadichuyen = true;
            khoaxuly = false;
            // The mode is read now rather than at the jump's start, so the snap table used is the
            // one for the mode current at this moment.
            if (DieuKhienClick.kiemTraClick == 1)
            {
                khoa_1 = khoa100_1 = khoa200_1 = true;
                // Forces the column onto its band's landing x and scale even if the moves had not
                // finished; band 2 still ends at -0.09 after a short jump.
                if (checkchay == 100) transform.position = new Vector3(4.48f, transform.position.y, transform.position.z);
                if (checkchay == 1) { transform.position = new Vector3(2.11f, transform.position.y, transform.position.z); transform.localScale = new Vector3(1f, 1.05f, 0f); }
                if (checkchay == 2) { transform.position = new Vector3(-0.09f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.95f, 0.95f, 0f); }
                if (checkchay == 3) { transform.position = new Vector3(-2.06f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.9f, 0.9f, 0f); }
                // loaiVaCham 6 clears Sheep_Play.playDungIm only on this forced landing at -3.83,
                // not in the moving code.
                if (checkchay == 4) { if (loaiVaCham == 6) Sheep_Play.playDungIm = false; transform.position = new Vector3(-3.83f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.85f, 0.85f, 0f); }
                if (checkchay == 5) { transform.position = new Vector3(-5.45f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.8f, 0.75f, 0f); }
                if (checkchay == 6) { transform.position = new Vector3(-6.88f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.75f, 0.66f, 0f); }

                // Stuck check: a column within 0.5 of where the previous pass left it did not
                // advance this jump. It is reclassified from its current x and moved one more
                // landing, so a column still at 2.11 becomes band 2 and is placed at -0.09.
                if (Mathf.Abs(xuLyLoiCot - transform.position.x) < 0.5f)
                {
                    float bx = transform.position.x;
                    if (bx >= 3.9699998f && bx <= 4.99f) checkchay = 1;
                    if (bx <= 2.62f && bx >= 1.5999999f) checkchay = 2;
                    if (bx <= 0.120000005f && bx >= -0.3f) checkchay = 3;
                    if (bx >= -2.57f && bx <= -1.55f) checkchay = 4;
                    if (bx >= -4.34f && bx <= -3.32f) checkchay = 5;
                    if (bx >= -5.96f && bx <= -4.94f) checkchay = 6;
                    if (bx <= -6.38f) checkchay = 7;
                    if (bx <= 12.1f && bx >= 11.9f) checkchay = 200;
                    if (bx >= 10.9f && bx <= 11.1f) checkchay = 100;
                    if (checkchay == 100) transform.position = new Vector3(4.48f, transform.position.y, transform.position.z);
                    if (checkchay == 1) { transform.position = new Vector3(2.11f, transform.position.y, transform.position.z); transform.localScale = new Vector3(1f, 1.05f, 0f); }
                    if (checkchay == 2) { transform.position = new Vector3(-0.09f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.95f, 0.95f, 0f); }
                    if (checkchay == 3) { transform.position = new Vector3(-2.06f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.9f, 0.9f, 0f); }
                    if (checkchay == 4) { if (loaiVaCham == 6) Sheep_Play.playDungIm = false; transform.position = new Vector3(-3.83f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.85f, 0.85f, 0f); }
                    if (checkchay == 5) { transform.position = new Vector3(-5.45f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.8f, 0.75f, 0f); }
                    if (checkchay == 6) { transform.position = new Vector3(-6.88f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.75f, 0.66f, 0f); }
                }
            }
            else if (DieuKhienClick.kiemTraClick == 2)
            {
                // Two-position table: each band is placed two landings left, with 200 going to
                // 4.48 and 100 to 2.11, matching the targets of the moving code.
                khoa = khoa200 = true;
                if (checkchay == 200) transform.position = new Vector3(4.48f, transform.position.y, transform.position.z);
                if (checkchay == 100) { transform.position = new Vector3(2.11f, transform.position.y, transform.position.z); transform.localScale = new Vector3(1f, 1.05f, 0f); }
                if (checkchay == 1) { transform.position = new Vector3(-0.09f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.95f, 0.95f, 0f); }
                if (checkchay == 2) { transform.position = new Vector3(-2.06f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.9f, 0.9f, 0f); }
                if (checkchay == 3) { if (loaiVaCham == 6) Sheep_Play.playDungIm = false; transform.position = new Vector3(-3.83f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.85f, 0.85f, 0f); }
                if (checkchay == 4) { transform.position = new Vector3(-5.45f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.8f, 0.75f, 0f); }
                if (checkchay == 5) { transform.position = new Vector3(-6.88f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.75f, 0.66f, 0f); }
                if (checkchay == 6) { transform.position = new Vector3(-8.11f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.7f, 0.7f, 0f); }

                // Same stuck check with the two-position table, so a column still at 2.11 is moved
                // to -2.06.
                if (Mathf.Abs(xuLyLoiCot - transform.position.x) < 0.5f)
                {
                    float cx = transform.position.x;
                    if (cx >= 3.9699998f && cx <= 4.99f) checkchay = 1;
                    if (cx <= 2.62f && cx >= 1.5999999f) checkchay = 2;
                    if (cx <= 0.120000005f && cx >= -0.3f) checkchay = 3;
                    if (cx >= -2.57f && cx <= -1.55f) checkchay = 4;
                    if (cx >= -4.34f && cx <= -3.32f) checkchay = 5;
                    if (cx >= -5.96f && cx <= -4.94f) checkchay = 6;
                    if (cx <= -6.38f) checkchay = 7;
                    if (cx <= 12.1f && cx >= 11.9f) checkchay = 200;
                    if (cx >= 10.9f && cx <= 11.1f) checkchay = 100;
                    if (checkchay == 200) transform.position = new Vector3(4.48f, transform.position.y, transform.position.z);
                    if (checkchay == 100) { transform.position = new Vector3(2.11f, transform.position.y, transform.position.z); transform.localScale = new Vector3(1f, 1.05f, 0f); }
                    if (checkchay == 1) { transform.position = new Vector3(-0.09f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.95f, 0.95f, 0f); }
                    if (checkchay == 2) { transform.position = new Vector3(-2.06f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.9f, 0.9f, 0f); }
                    if (checkchay == 3) { if (loaiVaCham == 6) Sheep_Play.playDungIm = false; transform.position = new Vector3(-3.83f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.85f, 0.85f, 0f); }
                    if (checkchay == 4) { transform.position = new Vector3(-5.45f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.8f, 0.75f, 0f); }
                    if (checkchay == 5) { transform.position = new Vector3(-6.88f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.75f, 0.66f, 0f); }
                    if (checkchay == 6) { transform.position = new Vector3(-8.11f, transform.position.y, transform.position.z); transform.localScale = new Vector3(0.7f, 0.7f, 0f); }
                }
            }
            // Records this landing x for the next pass's stuck check.
            xuLyLoiCot = transform.position.x;
        }
    }
}
