/*
 * Runs the tool-on-target steps of a treatment game built on Unity UI. When a dragged tool's 2D
 * collider enters a target's trigger, OnTriggerEnter2D matches the tool's name against this
 * object's name and runs the one matching step. A step snaps the tool in place, plays a clip
 * through the audioPlay found in Start, switches images, tags and the CircleHint and HandHint
 * pointers, and sets StaticVariables flags. Timed follow-ups run in coroutines or Invoke calls
 * started by name; they move objects with iTween and pass the turn to the next tool by retagging
 * it. Stitches, bandages and germ throws stay in order because each step requires the previous
 * step's flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The same script can sit on several target objects, since every branch tests gameObject.name.
/// Fields belong to each instance: BpToolMoveBack and soundPlayer are per target, while the
/// StaticVariables flags are shared by all instances and carry progress from one target to the
/// next.
/// </summary>
public class collisionDetect : MonoBehaviour
{
    /// <summary>
    /// Set true by BpToolBack when the cuff starts home. Cleared by the next BpRandomShow tick
    /// after that tick hides the readings. Both run on the handColl instance that started the
    /// readings, so this flag never crosses between targets.
    /// </summary>
    bool BpToolMoveBack;

    /// <summary>
    /// Zoomed-in view assigned in the Inspector. The zoomColl step shows it and the GermsTray1 step
    /// hides it once both zoomed germs are picked. Only instances that run those steps touch it.
    /// </summary>
    public GameObject secondScreen;
   /// <summary>
   /// Every step reaches audio only through this reference, so it must be set before any trigger
   /// arrives.
   /// </summary>
   audioPlay soundPlayer;
    // Use this for initialization
    void Start()
    {
        // GameObject.Find skips inactive objects and returns null when nothing matches, so a
        // missing or inactive ClipSound makes this chained call throw. If ClipSound exists but has
        // no audioPlay, every later audioClipSound call throws instead.
        soundPlayer = GameObject.Find("ClipSound").GetComponent<audioPlay>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Unity calls this each time another 2D collider enters this object's trigger. The else-if
    /// chain means only the first matching branch runs. Every branch also requires iTween.Count on
    /// the tool to be zero, so a tool that is still gliding under an iTween, for example on its way
    /// home, triggers nothing.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collisionObject)

    {
        // Logs tool name then target name with no separator, which helps show which pair arrived
        // when no branch reacts.
        print("Trigger Start  " + collisionObject.gameObject.name + gameObject.name);
        // Stethoscope on heart. The tool snaps to (-52,80) and the heartbeat panel slides in to
        // (20,-160) over 1 s. HeartBeatMoveBack later sends the panel back out to x=620 and the
        // tool home.
        if (collisionObject.name == "SthetoscopeTool" && gameObject.name == "heartColl" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            // Tag NotMove locks a tool and Untagged unlocks it: a step locks its own tool, and its
            // follow-up unlocks the next tool. That pair of tags is how the tools are handed on
            // one after another.
            GameObject.Find("SthethoscopeBtn").tag = "NotMove";
            StaticVariables.SthetoscopeUSe = true;
            // The first argument is a clip index chosen per step: 0 stethoscope, 11 thermometer, 1
            // cuff, 3 light, 9 stitch, 10 bandage, 4 plucking, 5 germ pick, 12 knife, 6 pump, 7
            // cream and 8 blood.
            soundPlayer.audioClipSound(0, 0);
            collisionObject.transform.localPosition = new Vector3(-52f, 80f, 0f);
            // iTween.Hash takes alternating key and value pairs. islocal makes the position
            // relative to the parent, matching the localPosition values used everywhere else here.
            iTween.MoveTo(GameObject.Find("heartBeatShow"), iTween.Hash("position", new Vector3(20f, -160f, 0f), "time", 1, "islocal", true));
            GameObject.Find("heartBeatShow").transform.GetChild(0).GetComponent<TweenScale>().enabled = true;
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
            GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
            // A string-named coroutine must match the IEnumerator's name exactly, and it passes
            // the tool as the single argument. Renaming the method without updating this string
            // stops the step's follow-up from running.
            StartCoroutine("HeartBeatMoveBack", collisionObject.gameObject);
        }
        else if (collisionObject.name == "ThermTool" && gameObject.name == "MouthColl" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            print("ThermColl");
            soundPlayer.audioClipSound(11, 0);
            // CharacterNo 0 uses sad1 and any other value uses sad2. ThermToolBack shows the same
            // face again with the same test.
            if (StaticVariables.CharacterNo == 0)
            {
                GameObject.Find("sad1").GetComponent<Image>().enabled = false;
            }
            else
            {
                GameObject.Find("sad2").GetComponent<Image>().enabled = false;
            }
            GameObject.Find("ThermBtn").tag = "NotMove";
            collisionObject.GetComponent<Image>().enabled = false;
            // Destroy completes at the end of the frame; from then on MouthColl has no collider,
            // so the thermometer cannot start this step twice.
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
            collisionObject.transform.localPosition = new Vector3(24f, 272.7f, 0f);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
            GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
            StartCoroutine("ThermToolBack", collisionObject.gameObject);
        }
        else if (collisionObject.name == "BpTool" && gameObject.name == "handColl" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            print("Bp");
            GameObject.Find("BpBtn").tag = "NotMove";
            soundPlayer.audioClipSound(1, 0);
            collisionObject.transform.localPosition = new Vector3(16f, 14f, 0f);
            collisionObject.transform.GetChild(0).GetComponent<Text>().enabled = true;

            collisionObject.transform.GetChild(1).GetComponent<Text>().enabled = true;
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
            GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
            // Calls BpRandomShow every 0.1 s after a 0.1 s delay, so the readings change about ten
            // times a second. At the 3 s mark BpToolBack raises BpToolMoveBack, and the next tick
            // hides them.
            InvokeRepeating("BpRandomShow", 0.1f, 0.1f);
            StartCoroutine("BpToolBack", collisionObject.gameObject);
        }
        else if (collisionObject.name == "InjTool" && gameObject.name == "handColl" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            print("Inj");
            GameObject.Find("InjBtn").tag = "NotMove";
            StaticVariables.injectionCollideToHand = true;
            collisionObject.transform.localPosition = new Vector3(71f, 53f, 0f);
            iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 325, "time", 0.2, "delay", 0.5f));
           
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
            // Retargeting HandHint always follows this order: disable its TweenPosition, set from
            // and to, then enable it again. Keep the same order when adding steps, so the
            // endpoints change while the tween is off.
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-78f, -142f, 0f);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector3(-49f, -103f, 0f);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
        }
        else if (collisionObject.name == "LightTop" && gameObject.name == "LightColl" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            collisionObject.tag = "NotMove";
            collisionObject.transform.localPosition = new Vector3(316f, 151f, 0f);
            collisionObject.GetComponent<Image>().enabled = false;
            soundPlayer.audioClipSound(3, 0);
            collisionObject.GetComponent<TweenScale>().enabled = false;
            GameObject.Find("NextBtn").GetComponent<Image>().enabled = true;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
            GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
            StaticVariables.LightMoveToPatient = true;
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
        }
        else if (collisionObject.name == "needle" && gameObject.name == "Stitch1Cut1" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            collisionObject.tag = "NotMove";
            StaticVariables.Stitch1Cut1Treat = true;
            soundPlayer.audioClipSound(9, 0);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            // The first stitch of a cut hides its parent's image. Each later stitch hides the
            // previous stitch's image instead, so only the newest stitch image of each cut stays
            // visible.
            gameObject.GetComponent<Image>().enabled = true;
            gameObject.transform.parent.GetComponent<Image>().enabled = false;
            // The needle resets to (-177,414) on every stitch. Its TweenPosition sweeps sideways
            // at a fixed y: here from x=-177 to -85 at y=414. OnAnimStitcherFinished stops the
            // sweep after 0.6 s.
            collisionObject.transform.localPosition = new Vector3(-177f, 414f, 0f);
            collisionObject.GetComponent<TweenPosition>().from = new Vector3(-177f, 414f, 0f);
            collisionObject.GetComponent<TweenPosition>().to = new Vector3(-85f, 414f, 0f);
            collisionObject.GetComponent<TweenPosition>().enabled = true;
            StartCoroutine("OnAnimStitcherFinished", collisionObject.gameObject);
            // CircleHint moves one stitch ahead on each step; the last stitch hides it.
            GameObject.Find("CircleHint").transform.localPosition = new Vector3(-5f, 311f, 0f);

        }
        else if (collisionObject.name == "needle" && gameObject.name == "Stitch2Cut1" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.Stitch1Cut1Treat)
        {
            collisionObject.tag = "NotMove";
            StaticVariables.Stitch2Cut1Treat = true;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            gameObject.GetComponent<Image>().enabled = true;
            GameObject.Find("Stitch1Cut1").GetComponent<Image>().enabled = false;
            soundPlayer.audioClipSound(9, 0);
            collisionObject.transform.localPosition = new Vector3(-177f, 414f, 0f);
            collisionObject.GetComponent<TweenPosition>().from = new Vector3(-177f, 327f, 0f);
            collisionObject.GetComponent<TweenPosition>().to = new Vector3(-85f, 327f, 0f);
            collisionObject.GetComponent<TweenPosition>().enabled = true;
            StartCoroutine("OnAnimStitcherFinished", collisionObject.gameObject);
            GameObject.Find("CircleHint").transform.localPosition = new Vector3(-5f, 239f, 0f);
        }
        else if (collisionObject.name == "needle" && gameObject.name == "Stitch3Cut1" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.Stitch2Cut1Treat)
        {
            collisionObject.tag = "NotMove";
            gameObject.GetComponent<Image>().enabled = true;
            GameObject.Find("Stitch2Cut1").GetComponent<Image>().enabled = false;
            StaticVariables.Stitch3Cut1Treat = true;
            soundPlayer.audioClipSound(9, 0);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.transform.localPosition = new Vector3(-177f, 414f, 0f);
            collisionObject.GetComponent<TweenPosition>().from = new Vector3(-177f, 250f, 0f);
            collisionObject.GetComponent<TweenPosition>().to = new Vector3(-85f, 250f, 0f);
            collisionObject.GetComponent<TweenPosition>().enabled = true;
            StartCoroutine("OnAnimStitcherFinished", collisionObject.gameObject);
            GameObject.Find("CircleHint").transform.localPosition = new Vector3(-5f, 162f, 0f);
        }
        else if (collisionObject.name == "needle" && gameObject.name == "Stitch4Cut1" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.Stitch3Cut1Treat)
        {
            collisionObject.tag = "NotMove";
            GameObject.Find("Stitch3Cut1").GetComponent<Image>().enabled = false;
            soundPlayer.audioClipSound(9, 0);
            gameObject.GetComponent<Image>().enabled = true;
            StaticVariables.Stitch4Cut1Treat = true;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.transform.localPosition = new Vector3(-177f, 414f, 0f);
            collisionObject.GetComponent<TweenPosition>().from = new Vector3(-177f, 180f, 0f);
            collisionObject.GetComponent<TweenPosition>().to = new Vector3(-85f, 180f, 0f);
            collisionObject.GetComponent<TweenPosition>().enabled = true;
            StartCoroutine("OnAnimStitcherFinished", collisionObject.gameObject);
            // After the last stitch of the first cut, the hint jumps across to the second cut at
            // (264,-162).
            GameObject.Find("CircleHint").transform.localPosition = new Vector3(264f, -162f, 0f);
        }
        else if (collisionObject.name == "needle" && gameObject.name == "Stitch1Cut2" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.Stitch4Cut1Treat)
        {
            collisionObject.tag = "NotMove";
            gameObject.GetComponent<Image>().enabled = true;
            gameObject.transform.parent.GetComponent<Image>().enabled = false;
            soundPlayer.audioClipSound(9, 0);
            StaticVariables.Stitch1Cut2Treat = true;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.transform.localPosition = new Vector3(-177f, 414f, 0f);
            collisionObject.GetComponent<TweenPosition>().from = new Vector3(125f, -147f, 0f);
            collisionObject.GetComponent<TweenPosition>().to = new Vector3(176f, -147f, 0f);
            collisionObject.GetComponent<TweenPosition>().enabled = true;
            StartCoroutine("OnAnimStitcherFinished", collisionObject.gameObject);
            GameObject.Find("CircleHint").transform.localPosition = new Vector3(186f, -89f, 0f);

        }
        else if (collisionObject.name == "needle" && gameObject.name == "Stitch2Cut2" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.Stitch1Cut2Treat)
        {
            collisionObject.tag = "NotMove";
            gameObject.GetComponent<Image>().enabled = true;
            StaticVariables.Stitch2Cut2Treat = true;
            GameObject.Find("Stitch1Cut2").GetComponent<Image>().enabled = false;
            soundPlayer.audioClipSound(9, 0);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.transform.localPosition = new Vector3(-177f, 414f, 0f);
            collisionObject.GetComponent<TweenPosition>().from = new Vector3(25f, -75f, 0f);
            collisionObject.GetComponent<TweenPosition>().to = new Vector3(110f, -75f, 0f);
            collisionObject.GetComponent<TweenPosition>().enabled = true;
            StartCoroutine("OnAnimStitcherFinished", collisionObject.gameObject);
            GameObject.Find("CircleHint").transform.localPosition = new Vector3(123f, -18f, 0f);

        }
        else if (collisionObject.name == "needle" && gameObject.name == "Stitch3Cut2" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.Stitch2Cut2Treat)
        {
            collisionObject.tag = "NotMove";
            gameObject.GetComponent<Image>().enabled = true;
            StaticVariables.Stitch3Cut2Treat = true;
            GameObject.Find("Stitch2Cut2").GetComponent<Image>().enabled = false;
            soundPlayer.audioClipSound(9, 0);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.transform.localPosition = new Vector3(-177f, 414f, 0f);
            collisionObject.GetComponent<TweenPosition>().from = new Vector3(-42f, 5f, 0f);
            collisionObject.GetComponent<TweenPosition>().to = new Vector3(25f, 5f, 0f);
            collisionObject.GetComponent<TweenPosition>().enabled = true;
            StartCoroutine("OnAnimStitcherFinished", collisionObject.gameObject);
            GameObject.Find("CircleHint").transform.localPosition = new Vector3(57f, 48f, 0f);

        }
        else if (collisionObject.name == "needle" && gameObject.name == "Stitch4Cut2" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.Stitch3Cut2Treat)
        {
            collisionObject.tag = "NotMove";
            gameObject.GetComponent<Image>().enabled = true;
            StaticVariables.Stitch4Cut2Treat = true;
            GameObject.Find("Stitch3Cut2").GetComponent<Image>().enabled = false;
            soundPlayer.audioClipSound(9, 0);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.transform.localPosition = new Vector3(-177f, 414f, 0f);
            collisionObject.GetComponent<TweenPosition>().from = new Vector3(-90f, 67f, 0f);
            collisionObject.GetComponent<TweenPosition>().to = new Vector3(-26f, 67f, 0f);
            collisionObject.GetComponent<TweenPosition>().enabled = true;
            StartCoroutine("OnAnimStitcherFinished", collisionObject.gameObject);
            GameObject.Find("CircleHint").transform.localPosition = new Vector3(-275f, -159f, 0f);

        }
        else if (collisionObject.name == "needle" && gameObject.name == "Stitch1Cut3" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.Stitch4Cut2Treat)
        {
            collisionObject.tag = "NotMove";
            gameObject.GetComponent<Image>().enabled = true;
            StaticVariables.Stitch1Cut3Treat = true;
            gameObject.transform.parent.GetComponent<Image>().enabled = false;
            soundPlayer.audioClipSound(9, 0);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.transform.localPosition = new Vector3(-177f, 414f, 0f);
            collisionObject.GetComponent<TweenPosition>().from = new Vector3(-366f, -131f, 0f);
            collisionObject.GetComponent<TweenPosition>().to = new Vector3(-305f, -131f, 0f);
            collisionObject.GetComponent<TweenPosition>().enabled = true;
            StartCoroutine("OnAnimStitcherFinished", collisionObject.gameObject);
            GameObject.Find("CircleHint").transform.localPosition = new Vector3(-197f, -78f, 0f);

        }
        else if (collisionObject.name == "needle" && gameObject.name == "Stitch2Cut3" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.Stitch1Cut3Treat)
        {
            collisionObject.tag = "NotMove";
            gameObject.GetComponent<Image>().enabled = true;
            StaticVariables.Stitch2Cut3Treat = true;
            GameObject.Find("Stitch1Cut3").GetComponent<Image>().enabled = false;
            soundPlayer.audioClipSound(9, 0);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.transform.localPosition = new Vector3(-177f, 414f, 0f);
            collisionObject.GetComponent<TweenPosition>().from = new Vector3(-307f, -54f, 0f);
            collisionObject.GetComponent<TweenPosition>().to = new Vector3(-260f, -54f, 0f);
            collisionObject.GetComponent<TweenPosition>().enabled = true;
            StartCoroutine("OnAnimStitcherFinished", collisionObject.gameObject);
            GameObject.Find("CircleHint").transform.localPosition = new Vector3(-132f, -3f, 0f);

        }
        else if (collisionObject.name == "needle" && gameObject.name == "Stitch3Cut3" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.Stitch2Cut3Treat)
        {
            collisionObject.tag = "NotMove";
            gameObject.GetComponent<Image>().enabled = true;
            StaticVariables.Stitch3Cut3Treat = true;
            GameObject.Find("Stitch2Cut3").GetComponent<Image>().enabled = false;
            soundPlayer.audioClipSound(9, 0);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.transform.localPosition = new Vector3(-177f, 414f, 0f);
            collisionObject.GetComponent<TweenPosition>().from = new Vector3(-276f, 13f, 0f);
            collisionObject.GetComponent<TweenPosition>().to = new Vector3(-191f, 13f, 0f);
            collisionObject.GetComponent<TweenPosition>().enabled = true;
            StartCoroutine("OnAnimStitcherFinished", collisionObject.gameObject);
            GameObject.Find("CircleHint").transform.localPosition = new Vector3(-62f, 54f, 0f);

        }
        else if (collisionObject.name == "needle" && gameObject.name == "Stitch4Cut3" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.Stitch3Cut3Treat)
        {
            collisionObject.tag = "NotMove";
            gameObject.GetComponent<Image>().enabled = true;
            StaticVariables.Stitch4Cut3Treat = true;
            GameObject.Find("Stitch3Cut3").GetComponent<Image>().enabled = false;
            soundPlayer.audioClipSound(9, 0);
            GameObject.Find("HandHint").GetComponent<Image>().enabled = true;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.transform.localPosition = new Vector3(-177f, 414f, 0f);
            collisionObject.GetComponent<TweenPosition>().from = new Vector3(-195f, 75f, 0f);
            collisionObject.GetComponent<TweenPosition>().to = new Vector3(-142f, 75f, 0f);
            collisionObject.GetComponent<TweenPosition>().enabled = true;
            StartCoroutine("OnAnimStitcherFinished", collisionObject.gameObject);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;

        }
        else if (collisionObject.name == "bandageTray" && gameObject.name == "bandage1Coll" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            collisionObject.tag = "NotMove";
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            StaticVariables.bandage1Done = true;
            collisionObject.GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(142f, 81f, 0f);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector3(335f, -139f, 0f);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
            soundPlayer.audioClipSound(10, 0);
            // Plays the tray's existing tween and starts bandage1's TweenScale at the same moment.
            collisionObject.GetComponent<TweenPosition>().enabled = true;
            GameObject.Find("bandage1").GetComponent<TweenScale>().enabled = true;
            StartCoroutine("OnAnimbandageFinished", collisionObject.gameObject);
            GameObject.Find("CircleHint").transform.localPosition = new Vector3(46f, 78f, 0f);

        }

       else if (collisionObject.name == "bandageTray" && gameObject.name == "bandage2Coll" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.bandage1Done)
        {
            collisionObject.tag = "NotMove";
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            StaticVariables.bandage2Done = true;
            soundPlayer.audioClipSound(10, 0);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(40f,45f, 0f);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector3(-203f,-225f, 0f);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;    
            collisionObject.GetComponent<BoxCollider2D>().enabled = false;
            // The new tween sweeps the tray from (74,96) to (341,-253) across the second strip.
            collisionObject.transform.gameObject.AddComponent<TweenPosition>();
            collisionObject.GetComponent<TweenPosition>().from = new Vector3(74f, 96f, 0f);
            collisionObject.GetComponent<TweenPosition>().to = new Vector3(341f, -253f, 0f);
            collisionObject.GetComponent<TweenPosition>().enabled = true;
            GameObject.Find("bandage2").GetComponent<TweenScale>().enabled = true;
            StartCoroutine("OnAnimbandageFinished", collisionObject.gameObject);
            GameObject.Find("CircleHint").transform.localPosition = new Vector3(-62f, 58f, 0f);
        }
            else if (collisionObject.name == "bandageTray" && gameObject.name == "bandage3Coll" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.bandage2Done)
            {
                collisionObject.tag = "NotMove";
                Destroy(gameObject.GetComponent<BoxCollider2D>());
                StaticVariables.bandage3Done = true;
                soundPlayer.audioClipSound(10, 0);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-366f,379f, 0f);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector3(297f,379f, 0f);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;     
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.transform.gameObject.AddComponent<TweenPosition>();
                collisionObject.GetComponent<TweenPosition>().from = new Vector3(-40f, 122f, 0f);
                collisionObject.GetComponent<TweenPosition>().to = new Vector3(-277f, -190f, 0f);
                collisionObject.GetComponent<TweenPosition>().enabled = true;
            
                GameObject.Find("bandage3").GetComponent<TweenScale>().enabled = true;
                StartCoroutine("OnAnimbandageFinished", collisionObject.gameObject);
                GameObject.Find("CircleHint").transform.localPosition = new Vector3(-329f, 400f, 0f);
            }

        else if (collisionObject.name == "bandageTray" && gameObject.name == "bandage4Coll" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.bandage3Done)
        {
            collisionObject.tag = "NotMove";
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            StaticVariables.bandage4Done = true;
            soundPlayer.audioClipSound(10, 0);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-366f,226f, 0f);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector3(297f,226f, 0f);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;     
            collisionObject.GetComponent<BoxCollider2D>().enabled = false;
            collisionObject.transform.gameObject.AddComponent<TweenPosition>();
            collisionObject.GetComponent<TweenPosition>().from = new Vector3(-251f, 409f, 0f);
            collisionObject.GetComponent<TweenPosition>().to = new Vector3(328f, 423f, 0f);
            collisionObject.GetComponent<TweenPosition>().enabled = true;
            GameObject.Find("bandage4").GetComponent<TweenScale>().enabled = true;
            StartCoroutine("OnAnimbandageFinished", collisionObject.gameObject);
            GameObject.Find("CircleHint").transform.localPosition = new Vector3(-329f, 219f, 0f);
        }
            else if (collisionObject.name == "bandageTray" && gameObject.name == "bandage5Coll" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.bandage4Done)
            {
                collisionObject.tag = "NotMove";
                Destroy(gameObject.GetComponent<BoxCollider2D>());
                StaticVariables.bandage5Done = true;
                soundPlayer.audioClipSound(10, 0);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-366f,31f, 0f);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector3(297f,31f, 0f);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;     
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.transform.gameObject.AddComponent<TweenPosition>();
                collisionObject.GetComponent<TweenPosition>().from = new Vector3(-264f, 227f, 0f);
                collisionObject.GetComponent<TweenPosition>().to = new Vector3(313f, 201f, 0f);
                collisionObject.GetComponent<TweenPosition>().enabled = true;
                // The fifth strip leaves CircleHint at (-329,219), the spot the fourth strip
                // chose.
                GameObject.Find("bandage5").GetComponent<TweenScale>().enabled = true;
                StartCoroutine("OnAnimbandageFinished", collisionObject.gameObject);
                GameObject.Find("CircleHint").transform.localPosition = new Vector3(-329f, 219f, 0f);
            }
            else if (collisionObject.name == "bandageTray" && gameObject.name == "bandage6Coll" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.bandage5Done)
            {
                collisionObject.tag = "NotMove";
                Destroy(gameObject.GetComponent<BoxCollider2D>());
                StaticVariables.bandage6Done = true;
                soundPlayer.audioClipSound(10, 0);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-366f,-136f, 0f);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector3(297f,-136f, 0f);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;     
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.transform.gameObject.AddComponent<TweenPosition>();
                collisionObject.GetComponent<TweenPosition>().from = new Vector3(-271f, 80f, 0f);
                collisionObject.GetComponent<TweenPosition>().to = new Vector3(338f, 52f, 0f);
                collisionObject.GetComponent<TweenPosition>().enabled = true;
                GameObject.Find("bandage6").GetComponent<TweenScale>().enabled = true;
                StartCoroutine("OnAnimbandageFinished", collisionObject.gameObject);

            }
            else if (collisionObject.name == "bandageTray" && gameObject.name == "bandage7Coll" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.bandage6Done)
            {
                collisionObject.tag = "NotMove";
                Destroy(gameObject.GetComponent<BoxCollider2D>());
                StaticVariables.bandage7Done = true;
                GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
                soundPlayer.audioClipSound(10, 0);
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.transform.gameObject.AddComponent<TweenPosition>();
                collisionObject.GetComponent<TweenPosition>().from = new Vector3(-268f, -115f, 0f);
                collisionObject.GetComponent<TweenPosition>().to = new Vector3(321f, -134f, 0f);
                collisionObject.GetComponent<TweenPosition>().enabled = true;
                GameObject.Find("bandage7").GetComponent<TweenScale>().enabled = true;
                StartCoroutine("OnAnimbandageFinished", collisionObject.gameObject);
            }

        else if (collisionObject.name == "pluckingTool1" && gameObject.name == "pluckingColl1" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            GameObject.Find("pluckingToolTray").tag = "NotMove";
            StaticVariables.pluckingTool1Attach = true;
            // UI siblings later in the order draw on top, so index 6 places this tool above the
            // siblings before it.
            GameObject.Find("pluckingTool1").transform.SetSiblingIndex(6);
            soundPlayer.audioClipSound(4, 0);
            collisionObject.transform.localPosition = new Vector3(-105f, -1f, 0f);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            // Both the slot's and the tool's colliders are destroyed, so this pair can never
            // trigger again.
            Destroy(collisionObject.GetComponent<BoxCollider2D>());
            iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z",53.8f,"time",0.2,"delay",0.1f));
             // Each of the three attaches puts the tray back at anchored (100,272).
             GameObject.Find("pluckingToolTray").GetComponent<RectTransform>().anchoredPosition = new Vector2(100f, 272f);
                       GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
             StartCoroutine("PluckingToolUntagged",GameObject.Find("pluckingToolTray"));

        }
        else if (collisionObject.name == "pluckingTool2" && gameObject.name == "pluckingColl2" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            GameObject.Find("pluckingToolTray").tag = "NotMove";
            StaticVariables.pluckingTool2Attach = true;
            soundPlayer.audioClipSound(4, 0);
            collisionObject.transform.localPosition = new Vector3(259f,-16f,0f);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            Destroy(collisionObject.GetComponent<BoxCollider2D>());
            iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z",303,"time",0.2,"delay",0.1f));
            GameObject.Find("pluckingToolTray").GetComponent<RectTransform>().anchoredPosition = new Vector2(100f, 272f);
                        GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
             StartCoroutine("PluckingToolUntagged",GameObject.Find("pluckingToolTray"));
        }
        else if (collisionObject.name == "pluckingTool3" && gameObject.name == "pluckingColl3" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            GameObject.Find("pluckingToolTray").tag = "NotMove";
            StaticVariables.pluckingTool3Attach = true;
            soundPlayer.audioClipSound(4, 0);
            collisionObject.transform.localPosition = new Vector3(60f,-335f,0f);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            Destroy(collisionObject.GetComponent<BoxCollider2D>());
            iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z",180,"time",0.2,"delay",0.1f));

            GameObject.Find("pluckingToolTray").GetComponent<RectTransform>().anchoredPosition = new Vector2(100f, 272f);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
            GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
            StartCoroutine("PluckingToolUntagged",GameObject.Find("pluckingToolTray"));
        }
        else if (collisionObject.name == "tweezerToolTray" && gameObject.name == "germ1" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.bugPick == false)
        {
            collisionObject.tag = "NotMove";
            GetComponent<insectAnim>().enabled = false;
            GetComponent<insectMove>().enabled = false;
            GetComponent<insectAnim>().stopAnim = true;
            GetComponent<Image>().enabled = false;
            transform.GetChild(0).GetComponent<Image>().enabled = false;
            StaticVariables.bugPick = true;
            soundPlayer.audioClipSound(5, 0);
            StaticVariables.tweezer1Use = true;
            collisionObject.GetComponent<Image>().enabled = false;
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
            collisionObject.transform.localPosition = new Vector3(-26f, -10f, 0f);
            iTween.MoveTo(GameObject.Find("GermsTray"), iTween.Hash("position", new Vector3(-134f, -377f, 0f), "time", 1, "islocal", true, "delay", 0.1));
        }

        else if (collisionObject.name == "tweezerToolTray" && gameObject.name == "germ2" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.bugPick == false)
        {
            collisionObject.tag = "NotMove";
            GetComponent<insectAnim>().enabled = false;
            GetComponent<insectMove>().enabled = false;
            GetComponent<insectAnim>().stopAnim = true;
            GetComponent<Image>().enabled = false;
            transform.GetChild(0).GetComponent<Image>().enabled = false;
            StaticVariables.bugPick = true;
            soundPlayer.audioClipSound(5, 0);
            StaticVariables.tweezer2Use = true;
            collisionObject.GetComponent<Image>().enabled = false;
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
            collisionObject.transform.localPosition = new Vector3(-26f, -10f, 0f);
            iTween.MoveTo(GameObject.Find("GermsTray"), iTween.Hash("position", new Vector3(-134f, -377f, 0f), "time", 1, "islocal", true, "delay", 0.1));
        }
        else if (collisionObject.name == "tweezerToolOnZoom" && gameObject.name == "germ1Zoom" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.bugPick == false)
        {
            collisionObject.tag = "NotMove";
            StaticVariables.bugPick = true;
            GetComponent<insectAnim>().enabled = false;
            GetComponent<insectMove>().enabled = false;
            GetComponent<insectAnim>().stopAnim = true;
            GetComponent<Image>().enabled = false;
            transform.GetChild(0).GetComponent<Image>().enabled = false;
            soundPlayer.audioClipSound(5, 0);
            GetComponent<Image>().enabled = false;
            StaticVariables.tweezer1Zoom = true;
            collisionObject.GetComponent<Image>().enabled = false;
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
            collisionObject.transform.localPosition = new Vector3(-26f, -10f, 0f);
            iTween.MoveTo(GameObject.Find("GermsTray1"), iTween.Hash("position", new Vector3(-134f, -377f, 0f), "time", 1, "islocal", true, "delay", 0.1));
        }
        else if (collisionObject.name == "tweezerToolOnZoom" && gameObject.name == "germ2Zoom" && iTween.Count(collisionObject.gameObject) <= 0 && StaticVariables.bugPick == false)
        {
            collisionObject.tag = "NotMove";
            StaticVariables.bugPick = true;
            GetComponent<insectAnim>().enabled = false;
            GetComponent<insectMove>().enabled = false;
            GetComponent<insectAnim>().stopAnim = true;
            GetComponent<Image>().enabled = false;
            
            transform.GetChild(0).GetComponent<Image>().enabled = false;
            soundPlayer.audioClipSound(5, 0);
            GetComponent<Image>().enabled = false;
            StaticVariables.tweezer2Zoom = true;
            collisionObject.GetComponent<Image>().enabled = false;
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
            collisionObject.transform.localPosition = new Vector3(-26f, -10f, 0f);
            iTween.MoveTo(GameObject.Find("GermsTray1"), iTween.Hash("position", new Vector3(-134f, -377f, 0f), "time", 1, "islocal", true, "delay", 0.1));
        }
        else if (collisionObject.name == "zoomingToolTray" && gameObject.name == "zoomColl" && iTween.Count(collisionObject.gameObject) <= 0)
        {

            collisionObject.tag = "NotMove";
            GameObject.Find("TransparentBg").GetComponent<Image>().enabled = true;
            secondScreen.SetActive(true);
            GameObject.Find("TransparentBg").transform.SetAsLastSibling();
            secondScreen.transform.SetAsLastSibling();
            GameObject.Find("zoomingToolTray").transform.localPosition = new Vector3(-253f, -8f, 0f);
            GameObject.Find("germ1Zoom").GetComponent<insectAnim>().enabled = true;
            GameObject.Find("germ2Zoom").GetComponent<insectAnim>().enabled = true;

        }
        else if (collisionObject.name == "tweezerToolTray" && gameObject.name == "GermsTray" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            if (StaticVariables.tweezer2Use == true && StaticVariables.tweezer1Use == true)
            {
                StaticVariables.TweezerTrayCollide1 = true;
                if (StaticVariables.CharacterNo == 0)
                {
                    GameObject.Find("zoomingToolTray").tag = "Untagged";
                    GameObject.Find("CircleHint").transform.localPosition = new Vector3(21f, 77f, 0f);
                }
                else if (StaticVariables.CharacterNo == 1)
                {
                    GameObject.Find("ClipToolTray").tag = "Untagged";
                    GameObject.Find("CircleHint").transform.localPosition = new Vector3(52f, 150f, 0f);
                }

            }
            // tweezer2Use is never cleared, so germ2 is thrown only while it is the one held: a held
            // germ's image stays hidden until it is thrown. The same holds for tweezer2Zoom below.
            if (StaticVariables.tweezer2Use == true && GameObject.Find("germ2").GetComponent<Image>().enabled == false)
            {
                GameObject.Find("germ2").transform.localPosition = new Vector3(-36f, -335f, 0f);
                GameObject.Find("germ2").GetComponent<Image>().enabled = true;
                collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = false;
                StaticVariables.bugPick = false;
                iTween.MoveTo(GameObject.Find("germ2"), iTween.Hash("position", new Vector3(-700f, -335f, 0f), "time", 1, "islocal", true, "delay", 0.5));
                iTween.MoveTo(GameObject.Find("GermsTray"), iTween.Hash("position", new Vector3(-700f, -164f, 0f), "time", 1, "islocal", true, "delay", 0.5));
                collisionObject.GetComponent<Image>().enabled = true;
                // The tweezers glide home to (-249,110) after 0.1 s. The germ and tray slide off
                // to x=-700 after 0.5 s over 1 s.
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(-249f, 110f, 0f), "time", 1, "islocal", true, "delay", 0.1));
            }
            else if (StaticVariables.tweezer1Use == true)
            {
                GameObject.Find("germ1").transform.localPosition = new Vector3(-36f, -335f, 0f);
                GameObject.Find("germ1").GetComponent<Image>().enabled = true;
                collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = false;
                StaticVariables.bugPick = false;
                iTween.MoveTo(GameObject.Find("germ1"), iTween.Hash("position", new Vector3(-700f, -335f, 0f), "time", 1, "islocal", true, "delay", 0.5));
                iTween.MoveTo(GameObject.Find("GermsTray"), iTween.Hash("position", new Vector3(-700f, -164f, 0f), "time", 1, "islocal", true, "delay", 0.5));
                collisionObject.GetComponent<Image>().enabled = true;
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(-249f, 110f, 0f), "time", 1, "islocal", true, "delay", 0.1));
            }
        }
        else if (collisionObject.name == "tweezerToolOnZoom" && gameObject.name == "GermsTray1" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            print("Zoom GermsTray");
            if (StaticVariables.tweezer2Zoom == true && StaticVariables.tweezer1Zoom == true)
            {
                StaticVariables.TweezerTrayCollide2 = true;
                GameObject.Find("TransparentBg").GetComponent<Image>().enabled = false;
                secondScreen.SetActive(false);
                GameObject.Find("KnifeToolTray").tag = "Untagged";
                GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
                GameObject.Find("CircleHint").transform.localPosition = new Vector3(-5f, 164f, 0f);
                GameObject.Find("HandHint").GetComponent<Image>().enabled = true;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-127f, -68f, 0f);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector3(69f, 127f, 0f);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
            }
            if (StaticVariables.tweezer2Zoom == true && GameObject.Find("germ2Zoom").GetComponent<Image>().enabled == false)
            {
                GameObject.Find("germ2Zoom").transform.localPosition = new Vector3(-36f, -335f, 0f);
                GameObject.Find("germ2Zoom").GetComponent<Image>().enabled = true;
                collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = false;
                StaticVariables.bugPick = false;
                iTween.MoveTo(GameObject.Find("germ2Zoom"), iTween.Hash("position", new Vector3(-700f, -335f, 0f), "time", 1, "islocal", true, "delay", 0.5));
                iTween.MoveTo(GameObject.Find("GermsTray1"), iTween.Hash("position", new Vector3(-700f, -164f, 0f), "time", 1, "islocal", true, "delay", 0.5));
                collisionObject.GetComponent<Image>().enabled = true;
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(0f, -409f, 0f), "time", 1, "islocal", true, "delay", 0.1));
            }
            else if (StaticVariables.tweezer1Zoom == true)
            {
                GameObject.Find("germ1Zoom").transform.localPosition = new Vector3(-36f, -335f, 0f);
                GameObject.Find("germ1Zoom").GetComponent<Image>().enabled = true;
                collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = false;
                StaticVariables.bugPick = false;
                iTween.MoveTo(GameObject.Find("germ1Zoom"), iTween.Hash("position", new Vector3(-700f, -335f, 0f), "time", 1, "islocal", true, "delay", 0.5));
                iTween.MoveTo(GameObject.Find("GermsTray1"), iTween.Hash("position", new Vector3(-700f, -164f, 0f), "time", 1, "islocal", true, "delay", 0.5));
                collisionObject.GetComponent<Image>().enabled = true;
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(0f, -409f, 0f), "time", 1, "islocal", true, "delay", 0.1));
            }
        }
        else if (collisionObject.name == "KnifeToolTray" && gameObject.name == "LiverColl" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            collisionObject.tag = "NotMove";
            if (StaticVariables.CharacterNo == 0)
            {

                soundPlayer.audioClipSound(12, 0);
                collisionObject.transform.localPosition = new Vector3(-70f, 59f, 0f);
                // The knife glides from (-70,59) to (-33,-26) over 3 s. Meanwhile ScaleTo grows
                // liverCut's y scale to 1 over 1.5 s, half that time.
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(-33f, -26f, 0f), "time", 3, "islocal", true));
                iTween.ScaleTo(GameObject.Find("liverCut"), iTween.Hash("y", 1, "time", 1.5));
                GameObject.Find("pumpToolTray").tag = "Untagged";
                GameObject.Find("CircleHint").transform.localPosition = new Vector3(30f, 82f, 0f);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-130f, -249f, 0f);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector3(69f, 78f, 0f);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
            }
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            Invoke("KnifePosition", 3.2f);
        }
        else if (collisionObject.name == "pump1" && gameObject.name == "PumpColl" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            GameObject.Find("pumpToolTray").tag = "NotMove";
            collisionObject.transform.localPosition = new Vector3(181f, -124f, 0f);
            soundPlayer.audioClipSound(6, 0);
            StartCoroutine("PumpAnimRun", collisionObject.gameObject);
        }
        else if (collisionObject.name == "creamToolMove" && gameObject.name == "PumpColl" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            GameObject.Find("creamToolTray").tag = "NotMove";
            soundPlayer.audioClipSound(7, 0);
            collisionObject.transform.localPosition = new Vector3(-68f, -5f, 0f);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.GetComponent<Image>().enabled = false;
            GameObject.Find("tube").GetComponent<TweenScale>().enabled =true;
            GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
            StartCoroutine("CreamOintmentInvisible", collisionObject.gameObject);
        }
        else if (collisionObject.name == "ClipToolTray" && gameObject.name == "ClipColl" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            collisionObject.tag = "NotMove";
            collisionObject.transform.localPosition = new Vector3(3f, 156f, 0);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
             collisionObject.GetComponent<Image>().enabled = false;
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
             GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
            GameObject.Find("HandHint").GetComponent<Image>().enabled = true;
             GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-98f, -143f, 0f);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector3(149f, -41f, 0f);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
            GameObject.Find("GripperToolTray").tag = "Untagged";
        }

        else if (collisionObject.name == "GripperToolTray" && gameObject.name == "Liver" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            collisionObject.tag = "NotMove";
            gameObject.GetComponent<Image>().enabled = false;  
            GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
            StaticVariables.LiverClip = true;
            collisionObject.GetComponent<Image>().enabled = false;
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
            collisionObject.transform.localPosition = new Vector3(-26f, -10f, 0f);
            iTween.MoveTo(GameObject.Find("LiverTray"), iTween.Hash("position", new Vector3(121f, -377f, 0f), "time", 1, "islocal", true, "delay", 0.1));
        }
        else if (collisionObject.name == "GripperToolTray" && gameObject.name == "LiverTray" && iTween.Count(collisionObject.gameObject) <= 0)
        {
            GameObject.Find("Liver").transform.localPosition = new Vector3(-36f, -335f, 0f);
            GameObject.Find("Liver").GetComponent<Image>().enabled = true;
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = false;
            StaticVariables.LiverOnTray = true;
            iTween.MoveTo(GameObject.Find("Liver"), iTween.Hash("position", new Vector3(760f, -335f, 0f), "time", 1, "islocal", true, "delay", 0.5));
            iTween.MoveTo(GameObject.Find("LiverTray"), iTween.Hash("position", new Vector3(770f, -377f, 0f), "time", 1, "islocal", true, "delay", 0.5));
            collisionObject.GetComponent<Image>().enabled = true;
            iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(-260f, -172f, 0f), "time", 1, "islocal", true, "delay", 0.1));
            StartCoroutine("LiverNewCome",collisionObject.gameObject);
        }
        else if (collisionObject.name == "LiverWithOutBlood" && gameObject.name == "LiverWithoutColl" && iTween.Count(collisionObject.gameObject) <= 0)
        {

            collisionObject.tag = "NotMove";
            collisionObject.transform.localPosition = new Vector3(52f, 9f, 0f);
            iTween.MoveTo(GameObject.Find("LiverTray"), iTween.Hash("position", new Vector3(770f, -377f, 0f), "time", 1, "islocal", true, "delay", 0.5));
            GameObject.Find("BloodBottleToolTray").tag = "Untagged";
            GameObject.Find("HandHint").GetComponent<Image>().enabled = true;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-132f, -403f, 0f);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector3(332f, 273f, 0f);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
            }
            else if (collisionObject.name == "BloodBottleToolTray" && gameObject.name == "BloodColl" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                collisionObject.tag = "NotMove";
                soundPlayer.audioClipSound(8, 1.5f);
                // With anchorMin and anchorMax both (1,1), the bottle is anchored to its parent's
                // top-right corner. anchoredPosition (-91,-259) then means 91 units left and 259
                // down from that corner.
                collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(1, 1);
                collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(1, 1);
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-91f, -259f);
                // BloodPipe slides in after 0.5 s. blood's y scale drains to 0 over 10 s from the
                // 1 s mark, ending near 11 s. LiverWithBloodVisible fires at 3 s.
                iTween.MoveTo(GameObject.Find("BloodPipe"), iTween.Hash("position", new Vector3(181f,0f,0f),"time",1,"islocal", true,"delay",0.5));
                iTween.ScaleTo(GameObject.Find("blood"), iTween.Hash("y", 0f, "time", 10, "delay", 1));
                GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                Invoke("LiverWithBloodVisible", 3f);
            }

    }

/// <summary>
/// Invoked by name 3.2 s after the knife step, just after the knife's 3 s glide. It parks
/// KnifeToolTray at anchored (84,-128).
/// </summary>
public void KnifePosition()
{
    GameObject.Find("KnifeToolTray").GetComponent<RectTransform>().anchoredPosition=new Vector2(84f,-128f);  
   print("Knife SetP");
}
/// <summary>
/// Invoked 3 s after the blood bottle lands. It swaps the liver's image for its first child, sends
/// BloodPipe to x=674 and the bottle to (-240,-395), and shows NextBtn.
/// </summary>
public void LiverWithBloodVisible()
{
     GameObject.Find("LiverWithOutBlood").GetComponent<Image>().enabled = false;
     GameObject.Find("LiverWithOutBlood").transform.GetChild(0).GetComponent<Image>().enabled = true;
    iTween.MoveTo(GameObject.Find("BloodPipe"), iTween.Hash("position", new Vector3(674f ,0f, 0f), "time", 1, "islocal", true, "delay", 0.5));
    iTween.MoveTo(GameObject.Find("BloodBottleToolTray"), iTween.Hash("position", new Vector3(-240f,-395f, 0f), "time", 1, "islocal", true, "delay", 0.5));
     GameObject.Find("NextBtn").GetComponent<Image>().enabled = true;
}

/// <summary>
/// The tray's slide-out ends at 1.5 s: a 0.5 s delay plus a 1 s move. This wait then brings
/// LiverTray back to (121,-377) together with LiverWithOutBlood at (63,-333).
/// </summary>
IEnumerator LiverNewCome(GameObject gobject)
    {
        yield return new WaitForSeconds(1.5f);
        iTween.MoveTo(GameObject.Find("LiverTray"), iTween.Hash("position", new Vector3(121f, -377f, 0f), "time", 1, "islocal", true, "delay", 0.1));
        iTween.MoveTo(GameObject.Find("LiverWithOutBlood"), iTween.Hash("position", new Vector3(63f, -333f, 0f), "time", 1, "islocal", true, "delay", 0.1));
    }
/// <summary>
/// CrossFadeAlpha(0, 0.5f, true) fades tube to transparent over 0.5 s, ignoring time scale. The
/// cream tool is hidden before it glides home, creamToolTray's image returns, and NextBtn appears.
/// </summary>
IEnumerator CreamOintmentInvisible(GameObject gobject)
{
    yield return new WaitForSeconds(3f);
     GameObject.Find("tube").GetComponent<Image>().CrossFadeAlpha(0, 0.5f,true);
    gobject.transform.GetChild(0).GetComponent<Image>().enabled = false;
    gobject.GetComponent<Image>().enabled =false;
    GameObject.Find("creamToolTray").GetComponent<Image>().enabled =true;
    iTween.MoveTo(gobject, iTween.Hash("position", new Vector3(-245f, -408f, 0f), "time", 1, "islocal", true, "delay", 0.1));
    GameObject.Find("NextBtn").GetComponent<Image>().enabled =true;
}
/// <summary>
/// Children 1, 2 and 3 appear at 0.4, 0.8 and 1.2 s. The pump glides home from 1.6 s after iTween's
/// 0.1 s delay. At 2.1 s all its images hide, pumpToolTray's image returns and creamToolTray is
/// unlocked. The pump needs at least four children, or GetChild(3) throws.
/// </summary>
IEnumerator PumpAnimRun(GameObject gobject)
{
    yield return new WaitForSeconds(0.4f);
    gobject.transform.GetChild(1).GetComponent<Image>().enabled = true;
    yield return new WaitForSeconds(0.4f);
    gobject.transform.GetChild(2).GetComponent<Image>().enabled = true;
    yield return new WaitForSeconds(0.4f);
    gobject.transform.GetChild(3).GetComponent<Image>().enabled = true;
    yield return new WaitForSeconds(0.4f);
    iTween.MoveTo(gobject, iTween.Hash("position", new Vector3(-264f, -439f, 0f), "time", 1, "islocal", true, "delay", 0.1));
    yield return new WaitForSeconds(0.5f);
    gobject.transform.GetChild(3).GetComponent<Image>().enabled = false;
    gobject.transform.GetChild(2).GetComponent<Image>().enabled = false;
    gobject.transform.GetChild(1).GetComponent<Image>().enabled = false;
    gobject.GetComponent<Image>().enabled = false;
    GameObject.Find("creamToolTray").tag = "Untagged";
    GameObject.Find("pumpToolTray").GetComponent<Image>().enabled = true;
    GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
    GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-93f, -368f, 0f);
    GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector3(69f, 78f, 0f);
    GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
}
/// <summary>
/// Runs 0.5 s after each plucking attach, with the tray as gobject. It tests tool 3 first, then 2,
/// then 1. With tool 3 attached, the tools spread out and the germs appear; otherwise the tray is
/// unlocked and the hints move on.
/// </summary>
IEnumerator PluckingToolUntagged(GameObject gobject)
{   
    yield return new WaitForSeconds(0.5f);
    if(StaticVariables.pluckingTool3Attach)
    {
        GameObject.Find("liverBody").GetComponent<TweenScale>().enabled =true;
        iTween.MoveTo(GameObject.Find("pluckingTool3"), iTween.Hash("position", new Vector3(60f, -454f, 0f), "time", 2, "islocal", true, "delay", 0.1f));
        iTween.MoveTo(GameObject.Find("pluckingTool2"), iTween.Hash("position", new Vector3(388f, 187f, 0f), "time", 2, "islocal", true, "delay", 0.1f));
        iTween.MoveTo(GameObject.Find("pluckingTool1"), iTween.Hash("position", new Vector3(-229f, 203f, 0f), "time", 2, "islocal", true));
        // Indices 6, 7 and 8 fix the draw order of the three tools, with tool 3 on top.
        GameObject.Find("pluckingTool1").transform.SetSiblingIndex(6);
        GameObject.Find("pluckingTool2").transform.SetSiblingIndex(7);
        GameObject.Find("pluckingTool3").transform.SetSiblingIndex(8);
        // 0.8 s into the tools' 2 s spread, both germs get their images, movement and animation
        // back, and tweezerToolTray is unlocked so they can be picked.
        yield return new WaitForSeconds(0.8f);
        GameObject.Find("germ1").GetComponent<Image>().enabled = true;
        GameObject.Find("germ1").GetComponent<insectAnim>().enabled = true;
        GameObject.Find("germ1").GetComponent<insectMove>().enabled = true;
        GameObject.Find("germ2").GetComponent<Image>().enabled = true;
        GameObject.Find("germ2").GetComponent<insectAnim>().enabled = true;
        GameObject.Find("germ2").GetComponent<insectMove>().enabled = true;
        GameObject.Find("Liver").transform.localScale=new Vector3(1f,1f,0f);
        GameObject.Find("tweezerToolTray").tag = "Untagged";
    }
    else if (StaticVariables.pluckingTool2Attach)
    {
        gobject.tag = "Untagged";
        GameObject.Find("CircleHint").transform.localPosition = new Vector3(67f, -149f, 0f);
    }

    else if (StaticVariables.pluckingTool1Attach)
    {
        gobject.tag = "Untagged";
        GameObject.Find("CircleHint").transform.localPosition = new Vector3(73f, -87f, 0f);
        GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
        GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-100f, 278f, 0f);
        GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector3(208f, -90f, 0f);
        GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
    }   
}

/// <summary>
/// 1.5 s after a strip, sends the tray home to (60,-387), destroys its TweenPosition, unlocks it
/// and re-enables its collider. After the seventh strip, LoadLevel loads the scene at build index
/// 6, which must be in the build settings.
/// </summary>
IEnumerator OnAnimbandageFinished(GameObject gobject)
{
   
        yield return new WaitForSeconds(1.5f);
         iTween.MoveTo(gobject, iTween.Hash("position", new Vector3(60f, -387f, 0f), "time", 1, "islocal", true, "delay", 0.1));
           Destroy(gobject.GetComponent<TweenPosition>());
        gobject.tag = "Untagged"; 
        gobject.GetComponent<BoxCollider2D>().enabled = true;
        if(StaticVariables.bandage7Done==true)
        {
            Application.LoadLevel(6);
            print("666666666");
        }
}
IEnumerator OnAnimStitcherFinished(GameObject gobject)
    {
        
        // 0.6 s after a stitch, stops the needle's sweep, sends it home to (-192,-374) and shows
        // the hand hint. After another 0.6 s the needle is unlocked.
        yield return new WaitForSeconds(0.6f);
        gobject.GetComponent<TweenPosition>().enabled =false;
        iTween.MoveTo(gobject, iTween.Hash("position", new Vector3(-192f, -374f, 0f), "time", 1, "islocal", true, "delay", 0.1));
        GameObject.Find("HandHint").GetComponent<Image>().enabled =true;
        yield return new WaitForSeconds(0.6f);
        gobject.tag="Untagged";
        // After the last stitch the needle is relocked in the same frame it was unlocked.
        // bandageTray is unlocked, and the hand hint is turned to 166° for a 1 s downward sweep at
        // x=127.
        if(StaticVariables.Stitch4Cut3Treat==true)
        {
            gobject.tag="NotMove";
            GameObject.Find("bandageTray").tag = "Untagged";
            GameObject.Find("HandHint").transform.localRotation = Quaternion.Euler(0f, 0f, 166f);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().duration =1;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(127f,396f, 0f);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector3(127f,148f, 0f);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
        }
    }
/// <summary>
/// Random.Range with ints excludes its upper bound, so Text1 shows 100 to 120 and Text2 shows 80 to
/// 100. Once BpToolMoveBack is up, one tick hides both texts and lowers the flag.
/// </summary>
void BpRandomShow()
{
   print ("BPToolBack"+BpToolMoveBack);
    if (BpToolMoveBack == false)
    {
        GameObject.Find("Text1").GetComponent<Text>().text = UnityEngine.Random.Range(100, 121).ToString();
        GameObject.Find("Text2").GetComponent<Text>().text = UnityEngine.Random.Range(80, 101).ToString();

    }
    else
    {
        GameObject.Find("Text1").GetComponent<Text>().enabled = false;
        GameObject.Find("Text2").GetComponent<Text>().enabled = false;
        BpToolMoveBack = false;
    }
}

/// <summary>
/// At 3 s the panel slides out to x=620, its pulse stops, and the stethoscope starts home after a
/// 0.5 s delay. At 4 s its image hides, ThermBtn is unlocked, the hint aims at the thermometer, and
/// tick1 shows.
/// </summary>
IEnumerator HeartBeatMoveBack(GameObject gobject)
    {
        yield return new WaitForSeconds(3);
        iTween.MoveTo(GameObject.Find("heartBeatShow"), iTween.Hash("position", new Vector3(620f, -160f, 0f), "time", 1, "islocal", true));
        GameObject.Find("heartBeatShow").transform.GetChild(0).GetComponent<TweenScale>().enabled = false;
        iTween.MoveTo(gobject, iTween.Hash("position", new Vector3(-235f, 99f, 0f), "time", 1, "islocal", true, "delay", 0.5));
        yield return new WaitForSeconds(1f);
        gobject.GetComponent<Image>().enabled = false;
        GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;
        GameObject.Find("ThermBtn").tag = "Untagged";
        GameObject.Find("CircleHint").transform.localPosition = new Vector3(-3f, 298f, 0f);
        GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
        GameObject.Find("HandHint").GetComponent<Image>().enabled = true;
        GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-220f, -40f, 0f);
        GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector3(-83f, 236f, 0f);
        GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
        GameObject.Find("tick1").GetComponent<Image>().enabled = true;
    }
    /// <summary>
    /// Same 3 s and 4 s timeline as HeartBeatMoveBack. It also brings back the sad face the
    /// thermometer step hid, unlocks BpBtn and shows tick2.
    /// </summary>
    IEnumerator ThermToolBack(GameObject gobject)
    {
        yield return new WaitForSeconds(3);
        iTween.MoveTo(gobject, iTween.Hash("position", new Vector3(-302f, 15f, 0f), "time", 1, "islocal", true, "delay", 0.5));
        yield return new WaitForSeconds(1f);
        gobject.GetComponent<Image>().enabled = false;
        gobject.transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;
       GameObject.Find("BpBtn").tag = "Untagged";
        GameObject.Find("CircleHint").transform.localPosition = new Vector3(106f, 99f, 0f);
        GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
        GameObject.Find("HandHint").GetComponent<Image>().enabled = true;
        GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-224f, -201f, 0f);
        GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector3(20f, 15f, 0f);
        GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
        if (StaticVariables.CharacterNo == 0)
        {
            GameObject.Find("sad1").GetComponent<Image>().enabled = true;
        }
        else
        {
            GameObject.Find("sad2").GetComponent<Image>().enabled = true;
        }
        GameObject.Find("tick2").GetComponent<Image>().enabled = true;
    }
    /// <summary>
    /// Raises BpToolMoveBack as the cuff starts home, so the next BpRandomShow tick hides the
    /// readings. At 4 s it unlocks InjBtn, points CircleHint at (106,99) and shows tick3.
    /// </summary>
    IEnumerator BpToolBack(GameObject gobject)
    {
        yield return new WaitForSeconds(3);
        iTween.MoveTo(gobject, iTween.Hash("position", new Vector3(-265f, -141f, 0f), "time", 1, "islocal", true, "delay", 0.5));
        BpToolMoveBack = true;
        yield return new WaitForSeconds(1f);
        gobject.GetComponent<Image>().enabled = false;
        GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;
       GameObject.Find("InjBtn").tag = "Untagged";
        GameObject.Find("CircleHint").transform.localPosition = new Vector3(106f, 99f, 0f);
        GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
        GameObject.Find("HandHint").GetComponent<Image>().enabled = true;
        GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-216f, -318f, 0f);
        GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector3(20f, 15f, 0f);
        GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
        GameObject.Find("tick3").GetComponent<Image>().enabled = true;
    }
}
