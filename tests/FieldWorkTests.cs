/*
 * Drives the farm scene through scripted events and checks what the game's scripts do in response:
 * attachments, crop heights, level wins, grain, trees, the farmer on foot, action buttons and gate
 * colliders. Each test loads a level with Farm, then feeds Play command strings of events, clicks
 * and waits, and asserts on scene objects, manage's fields and PlayerPrefs. The coin score stays
 * in PlayerPrefs across Farm calls within one test, so each expected total adds the new award to
 * the earlier ones.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 25 to 33: attachments, crops, fields, grain, trees, animals on foot, buttons, colliders.</summary>
public class FieldWorkTests : GameTest
{
    static manage M => manage.Instance;
    static int Score => PlayerPrefs.GetInt("score");
    /// <summary>
    /// Gives the height of the wheat transform of the crop object with this name. Tests read it
    /// before and after events and compare the difference with a fixed offset.
    /// </summary>
    static float Y(string crop) => GameObject.Find(crop).GetComponent<wheatcuting>().wheat.position.y;

    [Fact]
    public void AttachmentsShowTheirButtonAndAttach()
    {
        Farm(1, 3);
        // The handle is taken before the clicks because clicking hall12 deactivates this object;
        // afterwards the object is only checked through the saved handle.
        var a = One<attach>();
        Play("enter hall attach", "exit seed attach");
        Assert.True(a.HallAttachButton.activeSelf);
        // Leaving hall and entering fork swap which attach button shows. The exit of a seed tag
        // before this leaves the hall button shown.
        Play("exit hall attach", "enter fork attach");
        Assert.False(a.HallAttachButton.activeSelf);
        Assert.True(a.ForkAttachButton.activeSelf);
        Play("click attach.hall12");
        Assert.True(a.part3.activeSelf && GamePoint.game.harvester1);
        Assert.False(a.gameObject.activeSelf || GameObject.FindWithTag("hall"));
        // Reloads the level so that the attach object deactivated by the hall click is back for
        // the next attachment.
        Farm(1, 3);
        Play("click attach.chemical12");
        Assert.True(One<attach>().part6.activeSelf);
        Assert.Null(GameObject.FindWithTag("chemical"));

        Farm(1, 3);
        // The trolley attachment swaps prado2 for tractortrally with its engine already running,
        // and removes the object tagged test.
        Play("click attach.trallyattach");
        Assert.True(M.tractortrally.activeSelf && M.tractortrally.GetComponent<RCC_CarControllerV3>().engineRunning);
        Assert.False(M.prado2.activeSelf || GameObject.FindWithTag("test"));

        Farm(1, 3);
        // The tractor's GamePoint has its own attach button and parts, separate from the attach
        // component used above.
        var tractor = M.prado2.GetComponent<GamePoint>();
        Play("enter hartub GamePoint");
        Assert.True(tractor.attchbtn.activeSelf);
        Play("click GamePoint.hartub12");
        Assert.True(tractor.part1.activeSelf && tractor.harvester1);
        Assert.False(tractor.attchbtn.activeSelf || GameObject.FindWithTag("hartub"));
    }

    [Fact]
    public void CropsAreCutSownAndPloughed()
    {
        Farm(1, 3);
        // Heights are read before any event so each assertion checks only the change: harvest and
        // hall crops sink 2.5, sow rises 0.5 and plough sinks 30.
        float harvest = Y("harvest-crop"), hall = Y("hall-crop"), sow = Y("sow-crop"), plough = Y("plough-crop");
        Play("click attach.plough12", "click blademove_script.bladeover", "enter Fire harvest-crop", "exit Player hall-crop");
        Assert.Equal(harvest - 2.5f, Y("harvest-crop"));
        Assert.True(M.harvester.isPlaying);
        // The harvester sound is playing after the harvest crop is hit and has stopped within 14
        // seconds.
        Play("wait 14");
        Assert.False(M.harvester.isPlaying);
        Play("click blademove_script.bladestop", "enter Player hall-crop", "exit Player sow-crop", "exit Fire plough-crop");
        Assert.Equal(hall - 2.5f, Y("hall-crop"));
        Assert.Equal(sow + 0.5f, Y("sow-crop"));
        Assert.Equal(plough - 30f, Y("plough-crop"));
    }

    [Fact]
    public void ACropActsOnlyOnce()
    {
        Farm(1, 3);
        float harvest = Y("harvest-crop"), sow = Y("sow-crop");
        // Each event is sent twice, yet the heights move by a single step, for example harvest
        // sinks 2.5 and not 5.
        Play("click attach.plough12", "click blademove_script.bladeover", "enter Fire harvest-crop", "enter Fire harvest-crop",
             "click blademove_script.bladestop", "exit Player sow-crop", "exit Player sow-crop");
        Assert.Equal(harvest - 2.5f, Y("harvest-crop"));
        Assert.Equal(sow + 0.5f, Y("sow-crop"));
        // Story 3's level 7 sinks what is sown.
        Farm(3, 7);
        sow = Y("sow-crop");
        Play("exit Player sow-crop", "exit Player sow-crop");
        // Two exits again move the crop once, here down by 10.
        Assert.Equal(sow - 10f, Y("sow-crop"));
    }

    [Fact]
    public void FieldIsPloughed()
    {
        Farm(1, 3);
        var blade = One<plough>();
        // 0.3 seconds after the plough is switched on and the Fire exit, the blade sits at local
        // height 12.78.
        Play("click count.ploughactive", "exit Fire plough", "wait 0.3");
        Assert.True(M.extra[11].activeSelf && M.extra[9].GetComponent<Animator>().enabled);
        Assert.Equal(12.78f, blade.transform.localPosition.y);
    }

    [Fact]
    public void CountWinsByEachStorysRule()
    {
        // Sends the given number of weat enters, then the given number of exits, to the count
        // object.
        void Fill(int enters, int exits)
        {
            for (int i = 0; i < enters; i++) Play("enter weat count");
            for (int i = 0; i < exits; i++) Play("exit weat count");
        }
        // Story 1 level 1 is given one second to start instead of the default 0.1. Three enters
        // and two exits win it with 3000.
        Farm(1, 1, 1);
        Fill(3, 2);
        Assert.True(sliderscript.sl.sl12);
        Assert.Equal(3000, Score);
        Farm(1, 4);
        // Two Fill calls keep all six enters before the single exit. The win adds 3600, for 6600
        // in all.
        Fill(6, 0);
        Fill(0, 1);
        Assert.Equal(3000 + 3600, Score);
        Farm(2, 5);
        Fill(2, 1);
        // Story 2 level 5 shows extra[76] at the win, but its 1800 arrives only after the
        // 5.1-second wait.
        Assert.True(sliderscript.sl.sl12 && M.extra[76].activeSelf);
        Play("wait 5.1");
        Assert.Equal(3000 + 3600 + 1800, Score);
        Farm(3, 3);
        Fill(2, 1);
        // Story 3 level 3 has not won after two enters and one exit; a second exit adds 5000, for
        // 13400.
        Assert.False(M.extra[95].activeSelf);
        Fill(0, 1);
        Assert.Equal(3000 + 3600 + 1800 + 5000, Score);
    }

    [Fact]
    public void WaterAndSprayGrowTheSprout()
    {
        Farm(1, 3);
        var sprout = One<spritecolor>();
        float y = sprout.wheat.position.y;
        // A Player exit before any water leaves the sprout where it was.
        Play("exit Player spritecolor");
        Assert.Equal(y, sprout.wheat.position.y);
        Play("click chemical.btnwater", "click chemicalmachine1.btnwater", "exit Player spritecolor", "exit Player spritecolor", "wait 0.4");
        Assert.True(One<chemical>().waterfal.activeSelf && One<chemicalmachine1>().chemical.activeSelf);
        // After both water buttons and two exits, the sprout has risen 0.95 in total and taken the
        // colour held in var.
        Assert.Equal(y + 0.95f, sprout.wheat.position.y);
        Assert.Equal(sprout.var, sprout.GetComponent<SpriteRenderer>().color);
        Play("click watermachine.btnwater");
        Assert.True(One<watermachine>().waterfal.activeSelf);
    }

    [Fact]
    public void GrainIsPouredStoredAndCounted()
    {
        Farm(1, 3);
        var pour = One<wheatfall>();
        Play("enter Player wheatfall");
        // Entering the pour point freezes the tractor's position; 3.1 seconds later it is free
        // again, finalcube shows and the pour object is switched off.
        Assert.Equal(RigidbodyConstraints.FreezePosition, M.prado2.GetComponent<Rigidbody>().constraints);
        Play("wait 3.1");
        Assert.Equal(RigidbodyConstraints.None, M.prado2.GetComponent<Rigidbody>().constraints);
        Assert.True(pour.finalcube.activeSelf);
        Assert.False(pour.gameObject.activeSelf);
        Play("enter weat wheatcutter", "enter weat wheatcutter", "exit weat wheatcutter");
        Assert.Equal(0, Score);
        // Two enters and one exit award nothing; the second exit adds 3400.
        Play("exit weat wheatcutter");
        Assert.Equal(3400, Score);

        Farm(1, 6);
        // 240 waterfall enters set the static win flag, which GameTest resets for each test, and
        // add 4000.
        for (int i = 0; i < 240; i++) Play("enter weat waterfall");
        Assert.True(waterfall.win);
        Assert.Equal(3400 + 4000, Score);

        Farm(1, 3);
        Play("enter Player wheatstorage", "wait 6.1");
        Assert.True(One<wheatstorage>().truck2.activeSelf);
        Assert.Equal(3400 + 4000 + 3400, Score);

        Farm(1, 3);
        // A sack exiting stackdrop shows the tractor's end canvas 2.1 seconds later.
        Play("exit sack stackdrop", "wait 2.1");
        Assert.True(M.prado2.GetComponent<GamePoint>().EndCanvas.enabled);
    }

    [Fact]
    public void TreesAreCarriedAndCut()
    {
        Farm(1, 3);
        var cargo = One<treecut>();
        // Re-entering before the nine-second carry is over leaves the drop button hidden; it shows
        // on entry after 9.1 seconds.
        Play("enter Player treecut", "click treecut.pickbtn", "exit Player treecut", "enter Player treecut");
        Assert.False(cargo.button1.activeSelf);
        Play("wait 9.1", "enter Player treecut");
        Assert.True(cargo.button1.activeSelf && M.RccTouchCanvas.enabled);
        Play("click treecut.OnDropClicked", "wait 5.1");
        Assert.Equal(3400, Score);

        Farm(3, 1);
        Play("stay cutter ForkLevel 0.1", "wait 2");
        Assert.True(GameObject.Find("log 0").activeSelf);
        // Six fork enters and the treefall stay show treefal's first child but award nothing; the
        // seventh fork enter adds 3600.
        for (int i = 0; i < 6; i++) Play("enter fork ForkLevel");
        Play("stay Player treefall 0.1");
        Assert.True(One<treefal>().transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal(3400, Score);
        Play("enter fork ForkLevel");
        Assert.Equal(3400 + 3600, Score);

        Farm(3, 2);
        // The first treecuter click hides the tractor; two clicks, each followed by 12.1 seconds,
        // bring it back with extra[127] and add 3800.
        Play("click manage.treecuter");
        Assert.False(M.prado2.activeSelf);
        Play("wait 12.1", "click manage.treecuter", "wait 12.1");
        Assert.True(M.prado2.activeSelf && M.extra[127].activeSelf);
        Assert.Equal(3400 + 3600 + 3800, Score);
        Farm(1, 8);
        // The crusher needs ten seconds before the 4400 award, which brings the total to 15200.
        Play("click manage.crusher", "wait 10.1");
        Assert.True(M.CrushAnimator.enabled && !M.extra[147].activeSelf);
        Assert.Equal(3400 + 3600 + 3800 + 4400, Score);
    }

    [Fact]
    public void FarmerTendsTheAnimalsOnFoot()
    {
        Farm(2, 11);
        var farmer = One<person_controler>();
        Assert.False(farmer.Arro.GetChild(0).gameObject.activeSelf);
        // Entering the waterfield shows extra[135] and leaving hides it again; the RIDE zone shows
        // the ride object.
        Play("enter waterfield prado3");
        Assert.True(M.extra[135].activeSelf);
        Play("exit waterfield prado3", "enter RIDE prado3");
        Assert.False(M.extra[135].activeSelf);
        Assert.True(farmer.ride.activeSelf);
        // ResetScene returns control to the tractor: prado2, extra[15], touch controls and the
        // first arrow come back, and prado3 and ride are hidden.
        Play("click person_controler.ResetScene");
        Assert.True(M.prado2.activeSelf && M.extra[15].activeSelf && M.RccTouchCanvas.enabled && farmer.Arro.GetChild(0).gameObject.activeSelf);
        Assert.False(M.prado3.activeSelf || farmer.ride.activeSelf);

        Farm(2, 11);
        Play("click person_controler.waterfield", "wait 15.1");
        Assert.True(M.prado2.activeSelf && M.extra[15].activeSelf);
        Assert.False(M.prado3.activeSelf);
        // The cow's drop flag is set and 3000 is awarded 4.1 seconds after the Player enters
        // cowlvl.
        Play("enter Player cowlvl", "wait 4.1");
        Assert.True(One<cowlvl>().cowAnimator.GetBool("drop") && M.extra[29].activeSelf);
        Assert.Equal(3000, Score);

        Farm(2, 11);
        Play("enter milking prado3", "wait 12.1");
        Assert.True(M.prado3.activeSelf && M.extra[88].activeSelf);
        Play("enter milking1 prado3", "wait 14.1");
        // 6000 is the 3000 of the cowlvl block plus 3000 from milking.
        Assert.Equal(6000, Score);

        Farm(2, 14);
        Assert.True(One<cowlvl1>().horse.activeSelf);
        Assert.False(One<cowlvl1>().CowObject.activeSelf);
    }

    [Fact]
    public void CowIsBoughtWithCoinsOrNot()
    {
        // Story 2 level 2 opens on the buy canvas while no cow is bought.
        Farm(2, 2);
        Assert.True(M.buycanvas.enabled);
        // With no coins, the buy click opens the in-app canvas instead.
        Play("click manage.bucow");
        Assert.True(M.inapp.enabled);
        Assert.False(M.buycanvas.enabled);
        PlayerPrefs.SetInt("score", 3000);
        Farm(2, 2);
        Play("click manage.bucow");
        // At 3000 coins the cow costs 2200, leaving 800, and cowpurchase is stored as 1.
        Assert.Equal(800, Score);
        Assert.Equal(1, PlayerPrefs.GetInt("cowpurchase"));
        Assert.True(M.extra[60].activeSelf);
        Farm(2, 2);
        // On reload the stored purchase keeps the buy canvas hidden.
        Assert.False(M.buycanvas.enabled);
    }

    [Fact]
    public void FarmersSecondVisitFollowsTheFirst()
    {
        Farm(2, 11);
        // The first injection visit hides prado3 for about seven seconds and awards nothing; only
        // the second visit adds 3000.
        Play("enter injection prado3");
        Assert.False(M.prado3.activeSelf);
        Play("wait 7.1");
        Assert.True(M.prado3.activeSelf);
        Assert.Equal(0, Score);
        Play("enter injection prado3", "wait 8.1");
        Assert.Equal(3000, Score);

        Farm(2, 11);
        Play("enter endcube prado3");
        Assert.True(M.Arro.GetChild(3).gameObject.activeSelf && M.extra[71].activeSelf);
        // The second endcube entry hides the arrow and brings the score from 3000 to 6000.
        Play("enter endcube prado3");
        Assert.False(M.Arro.GetChild(3).gameObject.activeSelf);
        Assert.Equal(6000, Score);

        Farm(2, 2);
        Play("enter pickcow prado3");
        Assert.True(M.prado3.activeSelf && M.extra[61].activeSelf);
        // The second pickcow entry swaps prado3 for the trolley tractor with its engine running.
        Play("enter pickcow prado3");
        Assert.True(M.tractortrally.activeSelf && M.tractortrally.GetComponent<RCC_CarControllerV3>().engineRunning);
        Assert.False(M.prado3.activeSelf);
    }

    [Fact]
    public void ActionButtonsShowForTheLevel()
    {
        Farm(1, 2);
        var zone = One<buttononoff>();
        Play("enter Player buttononoff");
        Assert.True(zone.button.activeSelf && zone.FourthButton.activeSelf && zone.btn);
        // Leaving as Player hides the fourth button and clears btn, but the main button stays
        // until a Fire exit.
        Play("exit Player buttononoff");
        Assert.False(zone.FourthButton.activeSelf || zone.btn);
        Play("exit Fire buttononoff");
        Assert.False(zone.button.activeSelf);

        Farm(1, 4);
        zone = One<buttononoff>();
        Play("enter Player buttononoff");
        Assert.False(zone.SecondButton.activeSelf);
        // On level 4 the second button appears only once the plough is attached.
        Play("click attach.plough12", "enter Player buttononoff");
        Assert.True(zone.SecondButton.activeSelf);
    }

    [Fact]
    public void GateCollidersTurnSolidForTheHarvester()
    {
        Farm(2, 8);
        // c[1] is the second BoxCollider on the object, in GetComponents order.
        var c = One<boxcollider>().GetComponents<BoxCollider>();
        Assert.True(c[1].isTrigger);
        // On story 2 level 8 it starts as a trigger and turns solid within a second without any
        // click.
        Play("wait 1");
        Assert.False(c[1].isTrigger);

        Farm(1, 3);
        c = One<boxcollider>().GetComponents<BoxCollider>();
        // On story 1 level 3 the colll click leaves it a trigger until hartub12 has been attached.
        Play("click boxcollider.colll");
        Assert.True(c[1].isTrigger);
        Play("click attach.hartub12", "click boxcollider.colll");
        Assert.False(c[1].isTrigger);
        Farm(2, 8);
        c = One<boxcollider>().GetComponents<BoxCollider>();
        // On story 2 level 8 the click keeps it solid.
        Play("click boxcollider.colll");
        Assert.False(c[1].isTrigger);
    }
}
