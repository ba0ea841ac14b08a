/*
 * Tests start Program.Play at a named scene with input text and check the printed trace: a "scene"
 * line on each load, then one line for each object whose state changed. Expected strings follow
 * each scene builder's exact object order and Print's state format, so reordering Make calls or
 * changing that format breaks them.
 */
using System.IO;
using Xunit;

// One class, so the tests run one at a time: the engine stand-in's state is static.
public class GameTests
{
    private static string Play(string scene, string input)
    {
        // A "\n" line ending keeps the output matching the expected strings on any platform.
        var output = new StringWriter { NewLine = "\n" };
        Program.Play(scene, new StringReader(input), output);
        return output.ToString();
    }

    [Fact]
    public void StartButtonLoadsTheGame()
    {
        Assert.Contains("\nscene Game\nPanel shown (0, 0) \"Good morning, nurse.\"\n", Play("Main Menu", "click StartGame\n"));
    }

    [Fact]
    public void QuitButtonEndsTheGame()
    {
        // The trace must end with the menu's load print and "quit": the quit click stops the loop,
        // so the StartGame line is never played.
        Assert.EndsWith("Quit shown (0, 0)\nquit\n", Play("Main Menu", "click QuitGame\nclick StartGame\n"));
    }

    [Fact]
    public void SpaceShowsTheSecondTextThenHidesThePanel()
    {
        var output = Play("Game", "space\nspace\nspace\n");
        Assert.Contains("\nPanel shown (0, 0) \"Walk to the bus stop.\"\n", output);
        Assert.EndsWith("\nPanel hidden (0, 0) \"Walk to the bus stop.\"\nArrow hidden (0, 0)\n", output);
    }

    [Fact]
    public void NurseWalksOnceTheDialogueIsClosedAndTheBusOnlySideways()
    {
        // The first right comes while the dialogue is open and moves nothing; after two spaces
        // close it, "2 right" moves 0 to 1 to 2, the empty line hides Walking, and "right down"
        // reaches (3, -1). The bus starts at -7 and "right up" takes it to -6 with y unchanged.
        Assert.EndsWith("\nNurse shown (1, 0)\nWalking shown (0, 0)\nNurse shown (2, 0)\nWalking hidden (0, 0)\nNurse shown (3, -1)\nWalking shown (0, 0)\n",
            Play("Game", "right\nspace\nspace\n2 right\n\nright down\n"));
        Assert.EndsWith("\nDistance shown (0, 0) \"Distance to mine: 10km\"\nBus shown (-6, 0)\n", Play("BusMoving", "right\nspace\nright up\n"));
    }

    [Fact]
    public void BusStopBoardsTheBus()
    {
        Assert.Contains("\nscene BusScene\n", Play("Game", "hit BusStop\n"));
    }

    [Theory]
    [InlineData("leftseat", "Sitting")]
    [InlineData("rightseat", "SittingFlipped")]
    public void TakingASeatReopensThePanelAndSpaceSetsOff(string seat, string sprite)
    {
        // After the nurse sits, the second right adds no line before space loads BusMoving.
        Assert.Contains("\nBusPanel hidden (0, 0) \"Take a seat.\"\nArrow hidden (0, 0)\nNurse shown (1, 0)\nWalking shown (0, 0)\n"
            + "BusPanel shown (0, 0) \"*The bus driver starts the engine and the bus starts to move* \"\nWalking hidden (0, 0)\n"
            + sprite + " shown (0, 0)\nscene BusMoving\n",
            Play("BusScene", $"space\nright\nhit {seat}\nright\nspace\n"));
    }

    [Fact]
    public void DistanceCountsDownToTheMines()
    {
        var output = Play("BusMoving", "2 right\nspace\n20 right\n");
        // The two right frames before space print nothing, so the panel, arrow and counter lines
        // follow the load print directly; twenty right frames then carry the bus from -7 to 13.
        Assert.Contains("\nDistance shown (0, 0) \"\"\nMine shown (0, 0)\nBusPanel hidden (0, 0) \"Off to the mines.\"\nArrow hidden (0, 0)\nDistance shown (0, 0) \"Distance to mine: 10km\"\n", output);
        Assert.Contains("\nBus shown (-5, 0)\nDistance shown (0, 0) \"Distance to mine: 9km\"\n", output);
        Assert.EndsWith("\nBus shown (13, 0)\nDistance shown (0, 0) \"You have arrived at the mines.\"\n", output);
    }

    [Fact]
    public void MineLeadsToTheArrivalDialogueAndTheMining()
    {
        Assert.Contains("\nscene BusTalking\nBusPanel shown (0, 0) \"We are here.\"\nArrow shown (0, 0)\nBus shown (0, 0)\n"
            + "BusPanel shown (0, 0) \"Mind the step.\"\nscene Mining\n",
            Play("BusMoving", "hit Mine\nspace\nspace\n"));
    }

    [Fact]
    public void EscapeMenuTogglesAndTimesTheLevel()
    {
        // The 600 empty frames on the menu do not count, since Load resets the clock; in the game
        // about 1200 frames of 0.1 s pass, just under two minutes, so the last reading is 1 minute
        // 59 seconds before Menuload returns to the menu.
        var output = Play("Main Menu", "600\nclick StartGame\n\nescape\nescape\nclick Close\n1192\nclick Menuload\n");
        Assert.Contains("\nMenu shown (0, 0) \"Time Spent On Level: \\n 0 Seconds\"\nMenuPanel shown (0, 0) PanelClose\n"
            + "MenuPanel shown (0, 0) PanelOpen\nMenuPanel shown (0, 0) PanelClose\n", output);
        Assert.Contains("\\n 59 Seconds\"\nMenu shown (0, 0) \"Time Spent On Level: \\n 1 Minutes \\n 0  Seconds\"\n", output);
        Assert.Contains("\\n 1 Minutes \\n 59  Seconds\"\nscene Main Menu\n", output);
    }
}
