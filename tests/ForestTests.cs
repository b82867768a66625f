/*
 * Drives the forest scene through text commands and checks walking, mouse look, pausing, the dev
 * console, trading with Hagrid, dialogue, the speedrun timer, the elevator, zones and turning
 * props. Every test first calls Play, which starts the menu, asks it to play and then runs frames
 * so that the forest load, which waits for the end of a frame, has happened. Results are read from
 * transforms, texts, files and static state, and an x scale of 0 marks an object that the game has
 * hidden.
 */
using System.IO;
using DiscordPresence;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ForestTests : GameTest
{
    static Transform Player => Program.Named("First Person Player").transform;

    static void Play()
    {
        Run("frame", "send MainMenu PlayGame", "frame 2");
    }

    [Fact]
    public void PlayerWalksSprintsJumpsAndLands()
    {
        Play();
        Assert.Equal("In forest", PresenceManager.detail);
        Run("axis Vertical 1", "frame 10");
        // Ten frames with Vertical at 1 carry the player 2.4 along z, or 0.24 a frame.
        Assert.Equal(2.4, Player.position.z, 2);
        Run("down LeftShift", "frame 10", "up LeftShift", "frame 10", "axis Vertical 0");
        // Twenty more walking frames at that pace would end near 7.2, so reaching 8.2 shows that
        // holding LeftShift sped the player up.
        Assert.Equal(8.2, Player.position.z, 2);

        Run("down Space", "frame 20");
        Assert.True(Player.position.y > 2);
        Run("frame 80");
        Assert.Equal(1, Player.position.y, 3);
    }

    [Fact]
    public void MouseTurnsTheBodyAndClampsThePitch()
    {
        Play();
        Run("axis \"Mouse X\" 1", "axis \"Mouse Y\" -3", "frame 3");
        // Mouse X at 1 for three frames turns the body 60 degrees, 20 a frame.
        Assert.Equal(60, Player.rotation.eulerAngles.y, 1);
        // Mouse Y at -3 would tilt past the limit, so the camera's local pitch stops at 90.
        Assert.Equal(90, Program.Named("Camera").transform.localRotation.eulerAngles.x, 0);
    }

    [Fact]
    public void EscapePausesAndThePauseMenuLeadsOn()
    {
        Play();
        Run("down Escape", "frame");
        Assert.Equal((0f, 2.1249f, CursorLockMode.None), (Time.timeScale, Scale("PauseMenu").x, Cursor.lockState));
        Run("send PauseMenu OptionsMenu");
        Assert.Equal((0f, 1f), (Scale("PauseMenu").x, Scale("PauseOptions").x));
        // Escape from the options screen resumes at once, giving the same state that ResumeGame
        // gives below.
        Run("down Escape", "frame");
        Assert.Equal((1f, 0f, CursorLockMode.Locked), (Time.timeScale, Scale("PauseMenu").x, Cursor.lockState));
        Run("down Escape", "frame", "send PauseMenu ResumeGame", "frame");
        Assert.Equal((1f, 0f, CursorLockMode.Locked), (Time.timeScale, Scale("PauseMenu").x, Cursor.lockState));

        Run("send PauseMenu ExitToMainMenu", "frame");
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void DevConsoleRunsItsCommands()
    {
        Play();
        Run("down BackQuote", "frame 2");
        Assert.Equal(1, Scale("DevconsoleEmpty").x);
        Run("send DevconsoleEmpty addToConsoleLog cl_showpos");
        Assert.Equal(0.22686f, Scale("cl_showpos").x);

        Run("send DevconsoleEmpty addToConsoleLog host_timescale", "send DevconsoleEmpty addToConsoleLog 150");
        // numberImput is still 1 after 150 is refused, and the 2 typed next is taken as the
        // timescale.
        Assert.Equal(1, Get<DevConsoleScript>("DevconsoleEmpty").numberImput);
        Run("send DevconsoleEmpty addToConsoleLog 2", "send DevconsoleEmpty addToConsoleLog noclip");
        Assert.EndsWith("value?\n150\nValue must be less than or equal to 100. Please type value again.\n2\nSet timescale to 2\nnoclip\nInvalid command: noclip\n", Get<Text>("DevconsoleEmpty").text);

        Run("down Escape", "frame");
        // After Escape the scale is 2, the console's value, not the 0 that a pause gives.
        Assert.Equal(2, Time.timeScale);
    }

    [Fact]
    public void GoldCoinIsPickedUpAndTradedWithHagrid()
    {
        Play();
        Run("down E", "frame 2");
        // E takes the coin: its name is saved in the JSON inventory and the object leaves the
        // scene.
        Assert.Equal("[\"Gold Coin\"]", File.ReadAllText(InventoryFile));
        Assert.Null(GameObject.Find("Gold Coin"));

        // The next E reaches Hagrid, who offers a trade because the inventory now holds the coin.
        Run("down E", "frame 2");
        Assert.Equal("Is that a Gold Coin? I'll trade you a wand and a spell for it.", Get<Text>("TextPanel").text);
        Assert.Equal(("Hagrid", 1f, 1f), (Get<Text>("Name(GameObject)").text, Scale("ButtonsEmpty").x, Scale("TradeButton").x));

        Run("send ButtonsEmpty onClick", "frame");
        Assert.Equal((3.6518912f, 1f, 0f, 0f), (Scale("Wand").x, Scale("SpellEmpty").x, Scale("DialagueBoxEmpty").x, Scale("ButtonsEmpty").x));
        Assert.False(Get<Interactible>("Hagrid").enabled);
        Assert.False(Get<PlayerMovementScript>("First Person Player").inTrade);

        Run("send Hagrid TradePressed", "send ButtonsEmpty setVisible");
        // TradePressed hides Hagrid and zeroes his interaction radius; setVisible and setInvisible
        // show and hide the buttons.
        Assert.Equal((0f, 0f, 1f), (Scale("Hagrid").x, Get<Interactible>("Hagrid").radius, Scale("ButtonsEmpty").x));
        Run("send ButtonsEmpty setInvisible");
        Assert.Equal(0, Scale("ButtonsEmpty").x);
    }

    [Fact]
    public void HagridWithoutGoldCoinRestartsWithButtonsHidden()
    {
        Play();
        // Written after Play has emptied the inventory, so Hagrid finds a Stick and no coin.
        File.WriteAllText(InventoryFile, "[\"Stick\"]");
        // A one-frame tilt of the view makes the E press reach Hagrid, and the coin stays in the
        // scene.
        Run("axis \"Mouse Y\" 0.75", "frame", "axis \"Mouse Y\" 0", "down E", "frame 2");
        Assert.Equal("Hello there, traveller.", Get<Text>("TextPanel").text);
        Assert.Equal((0f, 0f), (Scale("ButtonsEmpty").x, Scale("TradeButton").x));
        Assert.NotNull(GameObject.Find("Gold Coin"));
    }

    [Fact]
    public void DialogueStepsThroughItsSentencesAndEnds()
    {
        Play();
        Run("send DialagueManager TriggerDialague");
        Assert.Equal(("Signpost", "Welcome to the forest."), (Get<Text>("Name(GameObject)").text, Get<Text>("TextPanel").text));
        Run("send DialagueManager DisplayNextSentence", "send DialagueManager DisplayNextSentence");
        Assert.Equal("Hagrid lives straight ahead.", Get<Text>("TextPanel").text);
    }

    [Fact]
    public void SpeedrunTimerFollowsTheSetting()
    {
        Play();
        Assert.Equal(0, Scale("SpeedrunTimer").x);

        // The speedrun setting is turned on in the main menu before a second forest run.
        Run("send PauseMenu ExitToMainMenu", "frame", "click SpeedrunToggle");
        Play();
        Run("frame 50");
        // Fifty frames read as one second; only the first ten characters are compared.
        Assert.Equal((1f, "00:00:01.0"), (Scale("SpeedrunTimer").x, Get<Text>("SpeedrunTimer").text[..10]));
        Run("click SpeedrunTimerToggle");
        Assert.Equal((0f, "false"), (Scale("SpeedrunTimer").x, File.ReadAllText(SettingsFile)));
    }

    [Fact]
    public void ElevatorOpensClosesGoesDownAndOpens()
    {
        Play();
        Transform door = Program.Named("Elevator-RightDoor").transform;
        Run("enter ElevatorDoorTrigger", "frame 60");
        Assert.InRange(door.rotation.eulerAngles.y, 67, 70);

        Run("enter DoorClose", "frame 61");
        // Adding 1 and wrapping at 360 accepts a shut door on either side of zero: 359.5 gives 0.5
        // and 0.3 gives 1.3.
        Assert.InRange((door.rotation.eulerAngles.y + 1) % 360, 0, 2);
        Assert.InRange(Program.Named("Elevator").transform.position.y, -0.5f, -0.1f);
        Run("enter StopElevatorCube Elevator", "frame 70");
        Assert.InRange(door.rotation.eulerAngles.y, 67, 70);
    }

    [Fact]
    public void ZonesTeleportPinAndSetPresenceAndTheMenuButtonLeaves()
    {
        Play();
        Run("enter Teleport", "frame");
        Assert.Equal((50f, 50f), (Player.position.x, Player.position.z));
        Run("enter PresenceZone");
        Assert.Equal(("In forest", "At Hagrid's hut"), (PresenceManager.detail, PresenceManager.state));
        Run("enter EpicZone", "frame 5");
        Assert.Equal(new Vector3(-368.9923f, 120, 105), Player.position);

        Run("send MainMenuButton Activate", "frame");
        Assert.Equal(("In menu", 0), (PresenceManager.detail, SceneManager.GetActiveScene().buildIndex));
    }

    [Fact]
    public void CloudFacesAwayAndWandAndSpellTurn()
    {
        Play();
        Run("frame 49");
        Assert.Equal(45, Program.Named("SentientCloud").transform.rotation.eulerAngles.y, 1);
        Assert.Equal((0f, 0f), (Scale("Wand").x, Scale("SpellEmpty").x));
        Assert.Equal(90, Program.Named("Wand").transform.rotation.eulerAngles.y, 0);
        Assert.Equal(100, Program.Named("SpellEmpty").transform.rotation.eulerAngles.y, 0);
        Run("send Wand invisible", "send SpellEmpty visible");
        Assert.Equal((0f, 1f), (Scale("Wand").x, Scale("SpellEmpty").x));
    }
}
