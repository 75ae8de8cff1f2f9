/*
 * Each case starts from a fresh state: it rebuilds the scene, records song3 as an earlier store
 * purchase, presses the listed buttons in order, then matches the Show line against a regular
 * expression. A case can check part of the line, with .* skipping fields between.
 */
using UnityEngine;
using Xunit;

public class ShopTests {

    [Theory]
    [InlineData("shop open, gems 20, songs 0:Selected 1:Buy 2:Buy 3:Buy, tab music on/off, map hidden, clicks off")]
    [InlineData("gems 10, songs 0:Selected 1:Buy 2:Select", "Buy song2")]
    [InlineData("gems 0, songs 0:Selected 1:Select 2:Select 3:Buy.* gems shop open", "Buy song1", "Buy song2", "Buy song3")]
    [InlineData("gems 20, songs 0:Selected 1:Select 2:Buy 3:Buy", "BuySongSuccess song1", "BuySongSuccess nosuch")]
    [InlineData("songs 0:Select 1:Buy 2:Selected", "Buy song2", "Select 2")]
    [InlineData("tab boosters off/on", "showBoosterShop")]
    [InlineData("shop closed.* map shown, clicks on", "Close")]
    [InlineData("songs 0:Selected 1:Buy 2:Buy 3:Select", "Restore")]
    public void ButtonsShowTheShop(string shown, params string[] buttons) {
        // PlayerPrefs is static, so without this a "cursong" value from an earlier case would
        // carry into the next one.
        PlayerPrefs.DeleteAll();
        Program.Build();
        UnityInAppsIntegration.THIS.bought.Add("song3");
        foreach (var button in buttons) Program.Press(button);
        Assert.Matches(shown, Program.Show());
    }
}
