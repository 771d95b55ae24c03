/*
 * Drives the login scene through the login helper and the base class's scene, run and show calls.
 * It checks that a wrong password or a different Application.version keeps the player on scene
 * "0". It checks that receipts and kept files are deleted when a new player logs in but not when
 * the same player logs in again. It also checks that an unreachable server sends the player back
 * to the login with a notice.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Login refusals, the version check, a new player's clean-up and a lost server.</summary>
public class LoginTests : Game
{
    void login(string password)
    {
        scene("0");
        // Logs in as user 1001; the closing wait of 1.5 lets the login reply arrive before callers
        // assert on the scene.
        run("type Login/user 1001", "type Login/password " + password, "click Login/login", "wait 1.5");
    }

    [Fact]
    public void a_wrong_password_is_refused()
    {
        login("0000");
        // A refusal leaves scene "0" loaded and turns Login/exclam active.
        Assert.Equal("0", Engine.sceneName);
        Assert.Equal("(active)", show("Login/exclam"));
    }

    [Fact]
    public void another_game_version_asks_for_an_update()
    {
        Application.version = "0.9";
        try
        {
            login("1234");
        }
        finally
        {
            // Restored in finally, so a failing login cannot leave version 0.9 in place for later
            // tests.
            Application.version = "1.0";
        }
        Assert.Equal("0", Engine.sceneName);
        Assert.Equal("(active)", show("Login/updateVersion"));
    }

    [Fact]
    public void a_new_player_empties_the_receipts_and_kept_data_but_the_same_player_keeps_them()
    {
        // A receipt file and a file under persistentDataPath/tent stand for data left by an
        // earlier player.
        string receipt = Path.Combine(data, "printHistory", "hockey", "1(10_00_00(20(.pdf");
        string kept = Path.Combine(Application.persistentDataPath, "tent", "bets.txt");
        Directory.CreateDirectory(Path.GetDirectoryName(kept));
        File.WriteAllText(receipt, "");
        File.WriteAllText(kept, "");
        login("1234");
        Assert.False(File.Exists(receipt) || File.Exists(kept));
        // Recreating the receipt and logging in again as the same user 1001 must keep it, so the
        // clean-up depends on the player changing.
        File.WriteAllText(receipt, "");
        login("1234");
        Assert.True(File.Exists(receipt));
    }

    [Fact]
    public void a_lost_server_returns_to_the_login_with_a_notice()
    {
        System.Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:9");
        scene("1");
        Assert.Equal("0", Engine.sceneName);
        Assert.Equal("Slow Connection Detected", show("Login/networkError"));
    }

    [Fact]
    public void a_password_change_on_a_lost_server_returns_to_the_login_with_a_notice()
    {
        scene("1");
        // Set after scene "1" has loaded, so only the password update meets the local port-9
        // address.
        System.Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:9");
        run("type Thousand/password/old 1234", "type Thousand/password/new abcd", "type Thousand/password/confirm abcd", "click Thousand/password/update");
        Assert.Equal("0", Engine.sceneName);
        Assert.Equal("Slow Connection Detected", show("Login/networkError"));
    }
}
