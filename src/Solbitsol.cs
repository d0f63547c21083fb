/*
 * Turns both players' button presses into move calls on InputTouch and, when the animator reaches
 * a throw state, sends an outcome for that throw, usually a random one weighted by stamina. Digits
 * from addPl1M and addPl2M build two-digit codes, which Update sends through sendMeh once
 * Stre.nuhugd holds and InputTouch.Possible() is true, with the side whose stamina times strength
 * product is larger acting first. Each Update first runs pro1, which reads the animator's layer 0
 * tag, sets mehPoss and resolves a pending throw against the opponent's guard flag from
 * protect1click or protect2click. Timers started with Invoke clear stale codes and drop guards.
 */
using UnityEngine;
using UnityEngine.UI;

public class Solbitsol : MonoBehaviour
{
    /// <summary>
    /// Only layer 0's current state is read, by pro1. Tag "meh" resolves player 1's throw, "meh1"
    /// resolves player 2's, and "duus" sends the end batch. Any other tag sets mehPoss back to
    /// true.
    /// </summary>
    public Animator animator;
    /// <summary>
    /// Tutorial objects. Only the seoi branch of sendMeh touches them, through set3, set4, good,
    /// endTut and tut.
    /// </summary>
    public Bi ib;
    /// <summary>
    /// Used here only to call tutorialModeFalse when sendMeh ends the tutorial.
    /// </summary>
    public CPU cpu;
    public PointSystem pSystem;
    /// <summary>
    /// _player1 and _player2 supply getStrength(), the multiplier in Update's priority checks for
    /// both throws and movement.
    /// </summary>
    public Player1 _player1;
    public Player2 _player2;
    /// <summary>
    /// Stre.nuhugd gates the input paths here: while it is false, addPl1M and addPl2M drop digits,
    /// and sendMeh and sendAlhaa do nothing. Its sta1 and sta2 values set throw priority and
    /// outcome odds, and str1 and str2 set movement priority.
    /// </summary>
    public strength Stre;
    /// <summary>
    /// Possible() must return true before Update sends any throw or movement. rePoss and imPoss are
    /// the calls this class makes back after a default-branch throw or after a movement.
    /// </summary>
    public inputTouchManager InputTouch;
    /// <summary>
    /// Pending movement code for player 1, stored by addPl1 and read by sendAlhaa; 0 means none.
    /// Only 1 and 2 trigger a move, and sendAlhaa resets the field to 0 whatever its value.
    /// </summary>
    public int AnimPlAlhaa1;
    public int AnimPlAlhaa2;
    /// <summary>
    /// Code of player 1's throw in progress, copied from AnimPlMeh1 when Update sends the throw.
    /// pro1 passes it back to sendMeh as the kind for the outcome, and old1 resets it to 0 two
    /// seconds after that outcome.
    /// </summary>
    public int AnimPlAlhaa1old;
    public int AnimPlAlhaa2old;
    /// <summary>
    /// Digits typed for player 1's throw, built by addPl1M. A single digit waits. Update sends a
    /// throw only once the value has two digits: 4 then 2 gives 42.
    /// </summary>
    public int AnimPlMeh1;
    public int AnimPlMeh2;
    /// <summary>
    /// Set by Update right after it sends player 1's throw, and cleared by pro1 once an outcome
    /// goes out, so an unguarded throw resolves once. protect1click clears mehbool2, but
    /// protect2click leaves mehbool1 as it is.
    /// </summary>
    public bool mehbool1;
    public bool mehbool2;
    /// <summary>
    /// Guard flags, true at start. Each side counts as guarding until two seconds after its first
    /// protect click, or until pro1 resolves a guarded throw against it. protect1click raises
    /// hamgaa1 and b1 drops it.
    /// </summary>
    public bool hamgaa1 = true;
    public bool hamgaa2 = true;
    /// <summary>
    /// True while the animator is in none of the tagged states. pro1 sets it false during "meh" or
    /// "meh1" and leaves it unchanged during "duus". New throws, the noil clears and the raising of
    /// guards all depend on it.
    /// </summary>
    public bool mehPoss = true;
    /// <summary>
    /// Read only in pro1's player 1 branch: when true, player 1's throw ignores hamgaa2 and uses a
    /// single table. Player 2's branch does not check it.
    /// </summary>
    public bool cpuMode = true;
    /// <summary>
    /// Switches player 1's throws to the two-player rules. Nothing here sets cpuMode back to true.
    /// </summary>
    public void twoPlayer()
    {
        cpuMode = false;
    }

    void Start()
    {
    }
    /// <summary>
    /// Overwrites any movement code not yet consumed. Unlike addPl1M, it stores the value even
    /// while Stre.nuhugd is false, and Update applies it once nuhugd and Possible() allow.
    /// </summary>
    public void addPl1(int alhaa)
    {
        AnimPlAlhaa1 = alhaa;
    }
    public void addPl2(int alhaa)
    {
        AnimPlAlhaa2 = alhaa;
    }
    /// <summary>
    /// Appends meh as a digit to AnimPlMeh1. Pressing 1 then 4 gives 0*10+1 = 1, then 1*10+4 = 14,
    /// which sendMeh maps to kouchi. A press of 0 on an empty code leaves it at 0.
    /// </summary>
    public void addPl1M(int meh)
    {
        if (Stre.nuhugd)
        {
            // A third press starts a new code. With AnimPlMeh1 = 42, 42/10 = 4 > 0, so the value
            // resets, and pressing 1 gives 1, not 421.
            if (AnimPlMeh1 / 10 > 0)
            {
                AnimPlMeh1 = 0;
            }

            AnimPlMeh1 = AnimPlMeh1 * 10 + meh;
            // Each press restarts the one-second timer, so the code is cleared one second after
            // the last digit. Invoke and CancelInvoke find noil, noil1, b1, b2, old1 and old2 by
            // their name strings, so renaming one of those methods stops its timer without a
            // compile error.
            CancelInvoke("noil");
            Invoke("noil", 1f);
        }
    }
    /// <summary>
    /// Clears player 1's typed code once no throw animation is running. While mehPoss is false it
    /// polls every half second, so digits typed during a throw survive until that state ends.
    /// </summary>
    void noil()
    {
        if (mehPoss)
        {
            AnimPlMeh1 = 0;
        }
        else
        {
            // The retry runs every 0.5 s for as long as mehPoss stays false. A new digit from
            // addPl1M cancels it and restarts the one-second wait.
            Invoke("noil", 0.5f);
        }
    }
    /// <summary>
    /// Same digit logic for player 2, with its own noil1 timer, so one side's typing does not reset
    /// the other side's code.
    /// </summary>
    public void addPl2M(int meh)
    {
        if (Stre.nuhugd)
        {
            if (AnimPlMeh2 / 10 > 0)
            {
                AnimPlMeh2 = 0;
            }

            AnimPlMeh2 = AnimPlMeh2 * 10 + meh;
            CancelInvoke("noil1");
            Invoke("noil1", 1f);
        }
    }
    void noil1()
    {
        if (mehPoss)
        {
            AnimPlMeh2 = 0;
        }
        else
        {
            Invoke("noil1", 0.5f);
        }
    }
    /// <summary>
    /// Dispatches a throw by its two-digit kind: 42, 12, 22, 14 and 13 go to the matching
    /// InputTouch call with meh. Update sends meh 1 to start a throw, and pro1 later sends the same
    /// kind with an outcome from 0 to 4.
    /// </summary>
    void sendMeh(int player,int kind,int meh)
    {
        if (Stre.nuhugd)
        {
            if (kind == 42)
            {
                InputTouch.uchi(player, meh);
            }
            else if (kind == 12)
            {
                InputTouch.uki(player, meh);
            }
            else if (kind == 22)
            {
                InputTouch.seoi(player, meh);
                // The first seoi sent while ib.tut is not 10 ends the tutorial. Setting ib.tut to
                // 10 makes later seoi sends skip this block while it stays 10. The "duus" branch
                // of pro1 also sends kind 22, so reaching that state ends the tutorial the same
                // way.
                if (ib.tut != 10)
                {
                    ib.set3.SetActive(false);
                    ib.set4.SetActive(true);
                    ib.good.tr();
                    ib.good.fal();
                    ib.endTut.tr1();
                    ib.endTut.fal();
                    cpu.tutorialModeFalse();
                    Stre.tut = false;
                    ib.tut = 10;
                    // Stores 1 under the "tutorial" key in PlayerPrefs, which Unity keeps between
                    // sessions.
                    PlayerPrefs.SetInt("tutorial", 1);
                }
            }
            else if (kind == 14)
            {
                InputTouch.kouchi(player, meh);
            }
            else if (kind == 13)
            {
                InputTouch.ouchi(player, meh);
            }
            else {
                // Any other kind lands here, including 0 once old1 has cleared the saved code. It
                // acts only while that player's mehbool flag is set: it calls the M variants on
                // Stre, clears the typed code and calls rePoss.
                if (player == 1 && mehbool1)
                {
                    Stre.player1strM();
                    Stre.player1staM();
                    AnimPlMeh1 = 0;
                    // Zeroing AnimPlMeh1 keeps Update from sending the same code again on the next
                    // frame.
                    InputTouch.rePoss();
                }
                else if(player == 2 && mehbool2)
                {
                    Stre.player2strM();
                    Stre.player2staM();
                    AnimPlMeh2 = 0;
                    InputTouch.rePoss();
                }
            }
        }
    }
    /// <summary>
    /// Applies one side's pending movement code. Any player value other than 1 is handled as player
    /// 2. Cases 3 and 4, and any other value, make no call, but the code is still cleared.
    /// </summary>
    void sendAlhaa(int player)
    {
        if (Stre.nuhugd)
        {
            
            if (player == 1 )
            {
                switch (AnimPlAlhaa1)
                {
                    case 1:
                        InputTouch.uragshaP1();
                        Stre.player1sta();
                        Stre.player1strA();
                        break;
                    case 2:
                        InputTouch.aragshaP1();
                        Stre.player1sta();
                        Stre.player1strA();
                        break;
                    case 3:
                        break;
                    case 4:
                        break;
                }
                // The reset follows the switch for every value, so each movement code is applied
                // at most once.
                AnimPlAlhaa1 = 0;
                
            }
            else {
                switch (AnimPlAlhaa2)
                {
                    case 1:
                        InputTouch.uragshaP2();
                        Stre.player2sta();
                        Stre.player2strA();
                        break;
                    case 2:
                        InputTouch.aragshaP2();
                        Stre.player2sta();
                        Stre.player2strA();
                        break;
                    case 3:
                        break;
                    case 4:
                        break;
                }
                AnimPlAlhaa2 = 0;
            }
        }
    }
    /// <summary>
    /// Player 1's guard button. Pressing while not guarding calls player1strM and player1staM, and
    /// pressing while hamgaa1 is already true calls neither. The guard itself is raised only while
    /// mehPoss is false, that is, during a throw animation.
    /// </summary>
    public void protect1click()
    {
        if (!hamgaa1)
        {
            Stre.player1strM();
            Stre.player1staM();
        }
        if (!mehPoss)
        {
            hamgaa1 = true;
            // Clearing mehbool2 stops player 2's unguarded throw path in pro1. If the animator is
            // still in "meh1", the guarded hamgaa1 path resolves the throw instead.
            mehbool2 = false;
        }
        // Every press restarts the two-second timer, so hamgaa1 drops two seconds after the last
        // press. Presses at 0 s and 1.5 s during a throw keep the guard up until 3.5 s.
        CancelInvoke("b1");
        Invoke("b1", 2f);
    }
    /// <summary>
    /// Ends player 1's guard. Only protect1click schedules it, so until the first click hamgaa1
    /// keeps its initial true.
    /// </summary>
    void b1()
    {
        hamgaa1 = false;
    }
    /// <summary>
    /// Mirrors protect1click for player 2 with the b2 timer, except that it leaves mehbool1
    /// unchanged.
    /// </summary>
    public void protect2click()
    {
        if (!hamgaa2)
        {
            Stre.player2strM();
            Stre.player2staM();
        }
        if (!mehPoss)
        {
            hamgaa2 = true;
        }
        CancelInvoke("b2");
        Invoke("b2", 2f);
    }
    void b2()
    {
        hamgaa2 = false;
    }
    /// <summary>
    /// Runs first in every Update. It reads the animator's layer 0 tag and, during a throw state,
    /// sends an outcome for the throwing side: a fixed 0 if the guarding defender has more stamina,
    /// otherwise a value from a roll table chosen by stamina. The outcome goes through sendMeh with
    /// the kind saved in AnimPlAlhaa1old or AnimPlAlhaa2old.
    /// </summary>
    void pro1()
    {
        // Tags are tested in the order "meh", "meh1", "duus", so a state tagged "meh" never
        // reaches the player 2 branch in that frame.
        if (animator.GetCurrentAnimatorStateInfo(0).IsTag("meh") )
        {
            mehPoss = false;
            if (!cpuMode)
            {
                // This guarded path does not check mehbool1. Clearing hamgaa2 at its end limits it
                // to one outcome until player 2 guards again.
                if (hamgaa2)
                {
                    // A defender with more stamina gets outcome 0 with no roll. Equal stamina
                    // falls through to the first table, because a difference of 0 is below 0.2.
                    if (Stre.sta2 > Stre.sta1)
                    {
                        sendMeh(1, AnimPlAlhaa1old, 0);
                    }
                    else if (Stre.sta1 - Stre.sta2 < 0.2f)
                    {
                        // Random.Range with int bounds excludes the upper one, so roll is 0 to 19,
                        // each value with 1 in 20 odds. In this band, 18 rolls give 4 and rolls 10
                        // and 11 give 3: 90% and 10%. With sta1 = 0.55 and sta2 = 0.4 the
                        // difference is 0.15, so this table is used.
                        int roll = Random.Range(0, 20);
                        switch (roll)
                        {
                            case 0:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 1:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 2:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 3:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 4:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 5:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 6:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 7:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 8:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 9:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 10:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 11:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 12:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 13:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 14:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 15:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 16:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 17:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 18:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 19:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 20:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 21:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                        }
                    }
                    else if (Stre.sta1 - Stre.sta2 < 0.4f)
                    {
                        // For a difference from 0.2 up to 0.4, rolls 0 to 7 and 14 to 19 give 4
                        // and rolls 8 to 13 give 3: 70% and 30%.
                        int roll = Random.Range(0, 20);
                        switch (roll)
                        {
                            case 0:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 1:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 2:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 3:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 4:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 5:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 6:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 7:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 8:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 9:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 10:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 11:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 12:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 13:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 14:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 15:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 16:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 17:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 18:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 19:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 20:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 21:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                        }
                    }
                    else
                    {
                        // For a difference of 0.4 or more, rolls 0 to 7 give 4, rolls 8 to 13 and
                        // 19 give 3, and rolls 14 to 18 give 2: 40%, 35% and 25%. A larger stamina
                        // lead brings smaller outcome values into play.
                        int roll = Random.Range(0, 20);
                        switch (roll)
                        {
                            case 0:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 1:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 2:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 3:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 4:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 5:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 6:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 7:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 8:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 9:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 10:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 11:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 12:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 13:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 14:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                            case 15:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                            case 16:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                            case 17:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                            case 18:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                            case 19:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 20:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 21:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                        }
                    }
                    // After any guarded outcome, player1strM and player1sta are called, and
                    // mehbool1 is cleared so the unguarded branch does not run on a later frame of
                    // the same throw. hamgaa2 drops, and old1 clears AnimPlAlhaa1old two seconds
                    // later.
                    Stre.player1strM();
                    Stre.player1sta();
                    mehbool1 = false;
                    hamgaa2 = false;
                    Invoke("old1", 2f);
                }
                else if (mehbool1)
                {
                    // For an unguarded throw only player 1's own stamina matters. The bands are
                    // above 0.9, above 0.7, above 0.4 and the rest, so a value of exactly 0.9
                    // falls in the second band.
                    if (Stre.sta1 > 0.9f)
                    {
                        // Above 0.9, rolls 0 to 4 give 4, rolls 5 to 10 give 3, rolls 11 to 16
                        // give 2 and rolls 17 to 19 give 1: 25%, 30%, 30% and 15%. Among these
                        // bands, outcome 1 appears only here.
                        int roll = Random.Range(0, 20);
                        switch (roll)
                        {
                            case 0:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 1:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 2:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 3:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 4:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 5:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 6:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 7:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 8:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 9:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 10:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 11:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                            case 12:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                            case 13:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                            case 14:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                            case 15:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                            case 16:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                            case 17:
                                sendMeh(1, AnimPlAlhaa1old, 1);
                                break;
                            case 18:
                                sendMeh(1, AnimPlAlhaa1old, 1);
                                break;
                            case 19:
                                sendMeh(1, AnimPlAlhaa1old, 1);
                                break;
                            case 20:
                                sendMeh(1, AnimPlAlhaa1old, 1);
                                break;
                            case 21:
                                sendMeh(1, AnimPlAlhaa1old, 1);
                                break;
                        }
                    }
                    else if (Stre.sta1 > 0.7f)
                    {
                        // Above 0.7 up to 0.9, rolls 0 to 7 give 4, rolls 8 to 14 give 3 and rolls
                        // 15 to 19 give 2: 40%, 35% and 25%. With sta1 = 0.8, a roll of 10 gives
                        // outcome 3.
                        int roll = Random.Range(0, 20);
                        switch (roll)
                        {
                            case 0:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 1:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 2:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 3:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 4:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 5:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 6:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 7:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 8:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 9:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 10:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 11:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 12:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 13:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 14:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 15:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                            case 16:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                            case 17:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                            case 18:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                            case 19:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                            case 20:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                            case 21:
                                sendMeh(1, AnimPlAlhaa1old, 2);
                                break;
                        }
                    }
                    else if (Stre.sta1 > 0.4f)
                    {
                        // Above 0.4 up to 0.7, rolls 0 to 13 give 4 and rolls 14 to 19 give 3: 70%
                        // and 30%.
                        int roll = Random.Range(0, 20);
                        switch (roll)
                        {
                            case 0:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 1:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 2:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 3:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 4:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 5:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 6:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 7:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 8:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 9:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 10:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 11:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 12:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 13:
                                sendMeh(1, AnimPlAlhaa1old, 4);
                                break;
                            case 14:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 15:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 16:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 17:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 18:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 19:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 20:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                            case 21:
                                sendMeh(1, AnimPlAlhaa1old, 3);
                                break;
                        }
                    }
                    else
                    {
                        // At 0.4 or below the outcome is always 4, with no roll.
                        sendMeh(1, AnimPlAlhaa1old, 4);
                    }
                    // Same bookkeeping as the guarded path, except that hamgaa2 is untouched,
                    // since it had to be false to reach this branch.
                    Stre.player1strM();
                    Stre.player1sta();
                    mehbool1 = false;
                    Invoke("old1", 2f);
                }
            }
            else {
                // With cpuMode true, player 1's throw ignores hamgaa2 and uses one table: rolls 0
                // to 7 give 4, rolls 8 to 13 give 3, rolls 14 to 18 give 2 and roll 19 gives 1,
                // for 40%, 30%, 25% and 5%.
                if (mehbool1)
                {
                    int roll = Random.Range(0, 20);
                    switch (roll)
                    {
                        case 0:
                            sendMeh(1, AnimPlAlhaa1old, 4);
                            break;
                        case 1:
                            sendMeh(1, AnimPlAlhaa1old, 4);
                            break;
                        case 2:
                            sendMeh(1, AnimPlAlhaa1old, 4);
                            break;
                        case 3:
                            sendMeh(1, AnimPlAlhaa1old, 4);
                            break;
                        case 4:
                            sendMeh(1, AnimPlAlhaa1old, 4);
                            break;
                        case 5:
                            sendMeh(1, AnimPlAlhaa1old, 4);
                            break;
                        case 6:
                            sendMeh(1, AnimPlAlhaa1old, 4);
                            break;
                        case 7:
                            sendMeh(1, AnimPlAlhaa1old, 4);
                            break;
                        case 8:
                            sendMeh(1, AnimPlAlhaa1old, 3);
                            break;
                        case 9:
                            sendMeh(1, AnimPlAlhaa1old, 3);
                            break;
                        case 10:
                            sendMeh(1, AnimPlAlhaa1old, 3);
                            break;
                        case 11:
                            sendMeh(1, AnimPlAlhaa1old, 3);
                            break;
                        case 12:
                            sendMeh(1, AnimPlAlhaa1old, 3);
                            break;
                        case 13:
                            sendMeh(1, AnimPlAlhaa1old, 3);
                            break;
                        case 14:
                            sendMeh(1, AnimPlAlhaa1old, 2);
                            break;
                        case 15:
                            sendMeh(1, AnimPlAlhaa1old, 2);
                            break;
                        case 16:
                            sendMeh(1, AnimPlAlhaa1old, 2);
                            break;
                        case 17:
                            sendMeh(1, AnimPlAlhaa1old, 2);
                            break;
                        case 18:
                            sendMeh(1, AnimPlAlhaa1old, 2);
                            break;
                        case 19:
                            sendMeh(1, AnimPlAlhaa1old, 1);
                            break;
                        case 20:
                            sendMeh(1, AnimPlAlhaa1old, 1);
                            break;
                        case 21:
                            sendMeh(1, AnimPlAlhaa1old, 1);
                            break;
                    }
                    Stre.player1strM();
                    Stre.player1sta();
                    mehbool1 = false;
                    Invoke("old1", 2f);
                }
            }
        }
        else
        {
            // Player 2's throw state. This branch has no cpuMode check, so player 2's outcomes
            // follow the guard and stamina rules in both modes.
            if (animator.GetCurrentAnimatorStateInfo(0).IsTag("meh1"))
            {
                mehPoss = false;
                if (hamgaa1)
                {
                    // Mirror of player 1's rule: a guarding player 1 with more stamina gives
                    // outcome 0, and otherwise the gap sta2 - sta1 picks the table. With sta2 =
                    // 0.9 and sta1 = 0.6 the gap is 0.3, which selects the 70% / 30% table.
                    if (Stre.sta1 > Stre.sta2)
                    {
                        sendMeh(2, AnimPlAlhaa2old, 0);
                    }
                    else if (Stre.sta2 - Stre.sta1 < 0.2f)
                    {
                        // For a gap under 0.2, rolls 10 and 11 give 3 and every other roll gives
                        // 4: 90% and 10%.
                        int roll = Random.Range(0, 20);
                        switch (roll)
                        {
                            case 0:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 1:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 2:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 3:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 4:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 5:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 6:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 7:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 8:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 9:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 10:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 11:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 12:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 13:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 14:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 15:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 16:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 17:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 18:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 19:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 20:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 21:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                        }
                    }
                    else if (Stre.sta2 - Stre.sta1 < 0.4f)
                    {
                        // For a gap from 0.2 up to 0.4, rolls 8 to 13 give 3 and the rest give 4:
                        // 30% and 70%.
                        int roll = Random.Range(0, 20);
                        switch (roll)
                        {
                            case 0:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 1:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 2:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 3:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 4:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 5:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 6:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 7:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 8:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 9:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 10:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 11:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 12:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 13:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 14:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 15:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 16:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 17:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 18:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 19:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 20:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 21:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                        }
                    }
                    else
                    {
                        // For a gap of 0.4 or more, rolls 0 to 7 give 4, rolls 8 to 13 and 19 give
                        // 3, and rolls 14 to 18 give 2.
                        int roll = Random.Range(0, 20);
                        switch (roll)
                        {
                            case 0:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 1:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 2:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 3:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 4:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 5:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 6:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 7:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 8:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 9:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 10:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 11:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 12:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 13:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 14:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                            case 15:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                            case 16:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                            case 17:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                            case 18:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                            case 19:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 20:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 21:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                        }
                    }
                    // As in the player 1 case, clearing mehbool2 keeps the unguarded block below
                    // from sending a second outcome in the same frame.
                    Stre.player2strM();
                    Stre.player2sta();
                    mehbool2 = false;
                    hamgaa1 = false;
                    // old2 clears AnimPlAlhaa2old two seconds later. A new player 2 throw from
                    // Update cancels that pending clear.
                    Invoke("old2", 2f);
                }
                if (mehbool2)
                {
                    // The unguarded player 2 throw is weighted by its own stamina, Stre.sta2. The
                    // bands and odds match the player 1 table.
                    if (Stre.sta2 > 0.9f)
                    {
                        int roll = Random.Range(0, 20);
                        switch (roll)
                        {
                            case 0:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 1:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 2:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 3:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 4:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 5:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 6:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 7:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 8:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 9:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 10:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 11:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                            case 12:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                            case 13:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                            case 14:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                            case 15:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                            case 16:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                            case 17:
                                sendMeh(2, AnimPlAlhaa2old, 1);
                                break;
                            case 18:
                                sendMeh(2, AnimPlAlhaa2old, 1);
                                break;
                            case 19:
                                sendMeh(2, AnimPlAlhaa2old, 1);
                                break;
                            case 20:
                                sendMeh(2, AnimPlAlhaa2old, 1);
                                break;
                            case 21:
                                sendMeh(2, AnimPlAlhaa2old, 1);
                                break;
                        }
                    }
                    else if (Stre.sta2 > 0.7f)
                    {
                        int roll = Random.Range(0, 20);
                        switch (roll)
                        {
                            case 0:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 1:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 2:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 3:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 4:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 5:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 6:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 7:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 8:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 9:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 10:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 11:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 12:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 13:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 14:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 15:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                            case 16:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                            case 17:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                            case 18:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                            case 19:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                            case 20:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                            case 21:
                                sendMeh(2, AnimPlAlhaa2old, 2);
                                break;
                        }
                    }
                    else if (Stre.sta2 > 0.4f)
                    {
                        int roll = Random.Range(0, 20);
                        switch (roll)
                        {
                            case 0:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 1:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 2:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 3:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 4:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 5:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 6:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 7:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 8:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 9:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 10:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 11:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 12:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 13:
                                sendMeh(2, AnimPlAlhaa2old, 4);
                                break;
                            case 14:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 15:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 16:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 17:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 18:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 19:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 20:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                            case 21:
                                sendMeh(2, AnimPlAlhaa2old, 3);
                                break;
                        }
                    }
                    else
                    {
                        // At 0.4 or below, player 2's outcome is always 4, with no roll.
                        sendMeh(2, AnimPlAlhaa2old, 4);
                    }
                    Stre.player2strM();
                    Stre.player2sta();
                    mehbool2 = false;
                    // As in the guarded path, the saved code stays two more seconds before old2
                    // clears it.
                    Invoke("old2", 2f);
                }
            }
            else if (animator.GetCurrentAnimatorStateInfo(0).IsTag("duus"))
            {
                // While the animator is in a "duus" state this batch goes out every frame for both
                // players, all with meh 0. Kind 12 calls uki and kind 22 calls seoi. Kinds 11, 33
                // and 23 fall to sendMeh's default branch, which acts only while that player's
                // mehbool flag is set. mehPoss is left unchanged here.
                sendMeh(1, 11, 0);
                sendMeh(1, 12, 0);
                sendMeh(1, 33, 0);
                sendMeh(1, 22, 0);
                sendMeh(1, 23, 0);
                sendMeh(2, 11, 0);
                sendMeh(2, 12, 0);
                sendMeh(2, 33, 0);
                sendMeh(2, 22, 0);
                sendMeh(2, 23, 0);
            }
            else
            {
                // Any untagged state reopens throws. Update's throw check, noil, noil1 and the
                // guard-raising in the protect clicks all read this flag.
                mehPoss = true;
            }
        }
    }
    /// <summary>
    /// Scheduled by pro1 two seconds after an outcome. Update cancels it when a new throw starts,
    /// so the new code is not wiped.
    /// </summary>
    void old1()
    {
        AnimPlAlhaa1old = 0;
    }
    void old2()
    {
        AnimPlAlhaa2old = 0;
    }
    /// <summary>
    /// Order matters here. pro1 updates mehPoss from the animator before throws are checked, and
    /// throws are checked before movement. Update sends at most one new throw and one movement per
    /// frame.
    /// </summary>
    void Update()
    {
        pro1();
        // Integer division by 10 is greater than 0 only for codes of 10 or more, so single digits
        // still being typed are skipped.
        if (AnimPlMeh1 / 10 > 0 || AnimPlMeh2 /10 > 0)
        {
            if (Stre.nuhugd)
            {
                // Because nuhugd is checked here as well as inside sendMeh, the flags and saved
                // code below are never set when sendMeh would return at once.
                if (InputTouch.Possible())
                {
                    if (mehPoss)
                    {
                        // The side with the higher stamina times strength product throws
                        // first; when it holds no two-digit code, the other side throws.
                        // Example: 0.5 × 10 = 5 against 0.8 × 10 = 8 lets player 2 throw if
                        // AnimPlMeh2 holds a two-digit code, and otherwise player 1.
                        if (Stre.sta1 * _player1.getStrength() < Stre.sta2 * _player2.getStrength())
                        {
                            if (AnimPlMeh2 / 10 == 0)
                            {
                                // Player 1 throws with meh 1. mehbool1 is set only after this
                                // call, so for a code sendMeh does not recognise, its default
                                // branch sees mehbool1 as it was before this throw.
                                Stre.meh1 = true;
                                sendMeh(1, AnimPlMeh1, 1);
                                mehbool1 = true;
                                // The code is saved for pro1's outcome, and a pending old1 from an
                                // earlier throw is cancelled so it cannot zero the new value.
                                // AnimPlMeh1 itself is not cleared here; noil, sendMeh's default
                                // branch or the next addPl1M does that.
                                AnimPlAlhaa1old = AnimPlMeh1;
                                CancelInvoke("old1");
                            }
                            else
                            {
                                Stre.meh2 = true;
                                sendMeh(2, AnimPlMeh2, 1);
                                mehbool2 = true;
                                AnimPlAlhaa2old = AnimPlMeh2;
                                CancelInvoke("old2");
                            }
                        }
                        else
                        {
                            // Player 1's product is larger or equal here, so a tie favours player
                            // 1. Player 1 throws only if its own code has two digits; otherwise
                            // player 2 throws, and the outer check guarantees that its code then
                            // has two digits.
                            if (AnimPlMeh1 / 10 > 0)
                            {
                                Stre.meh1 = true;
                                sendMeh(1, AnimPlMeh1, 1);
                                mehbool1 = true;
                                AnimPlAlhaa1old = AnimPlMeh1;
                                CancelInvoke("old1");
                            }
                            else
                            {
                                Stre.meh2 = true;
                                sendMeh(2, AnimPlMeh2, 1);
                                mehbool2 = true;
                                AnimPlAlhaa2old = AnimPlMeh2;
                                CancelInvoke("old2");
                            }
                        }
                    }
                }
            }
        }
        // Movement is sent for one side per frame. The other side's code stays set and is sent on
        // a later frame once Possible() returns true again.
        if (AnimPlAlhaa1 > 0 || AnimPlAlhaa2 > 0)
        {
            if (Stre.nuhugd)
            {
                if (InputTouch.Possible())
                {
                    // Movement priority uses str rather than sta, with the same rule:
                    // the stronger product goes first when it has input.
                    if (Stre.str1 * _player1.getStrength() < Stre.str2 * _player2.getStrength())
                    {
                        // Player 2 has priority here but moves only if it has a code. With
                        // AnimPlAlhaa1 = 1 and AnimPlAlhaa2 = 0, sendAlhaa(1) runs even though
                        // player 2's product is larger.
                        if (AnimPlAlhaa2 == 0)
                        {
                            sendAlhaa(1);
                        }
                        else
                        {
                            sendAlhaa(2);
                        }
                    }
                    else
                    {
                        // On equal products this branch runs, so player 1 moves first if it has a
                        // code.
                        if (AnimPlAlhaa1 > 0)
                        {
                            sendAlhaa(1);
                        }
                        else
                        {
                            sendAlhaa(2);
                        }
                    }
                    // imPoss is called after every movement send, whichever side moved.
                    InputTouch.imPoss();
                }
            }
        }
    }
}
