/*
 * Tests TextMeshPro input validators and Photon's chat settings with no game booted. The assembly
 * attribute turns off parallel runs for every test class in the assembly; the game tests share
 * static state such as Input and Time.
 */
using Photon.Chat;
using Photon.Realtime;
using TMPro;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LibraryTests
{
    static (string text, int pos) Type(TMP_InputValidator validator, string typed, string text = "")
    {
        // The caret starts after any preset text, and the validator may change both the text and
        // the caret for each character.
        int pos = text.Length;
        foreach (char ch in typed)
        {
            validator.Validate(ref text, ref pos, ch);
        }
        return (text, pos);
    }

    [Fact]
    public void ValidatorsKeepDigitsAndFormatPhoneNumbers()
    {
        Assert.Equal(("123", 3), Type(new TMP_DigitValidator(), "1a2-3"));
        Assert.Equal(("(555) 123-4567", 14), Type(new TMP_PhoneNumberValidator(), "555x1234567"));
        // After "(555", a typed 1 gets ") " added first, ending at length 7.
        Assert.Equal(("(555) 1", 7), Type(new TMP_PhoneNumberValidator(), "1", "(555"));
        Assert.Equal(("(555) 123-4", 11), Type(new TMP_PhoneNumberValidator(), "4", "(555) 123"));
    }

    [Fact]
    public void ChatSettingsFollowPunSettings()
    {
        AppSettings pun = new AppSettings { AppIdChat = "chat-id", AppVersion = "1.0", Protocol = ConnectionProtocol.Tcp, Port = 5058 };
        ChatAppSettings chat = pun.GetChatSettings();
        Assert.Equal(("chat-id", "1.0", ConnectionProtocol.Tcp, (ushort)5058), (chat.AppIdChat, chat.AppVersion, chat.Protocol, chat.Port));
        Assert.Null(chat.FixedRegion);
        Assert.Null(chat.Server);

        pun.FixedRegion = "eu";
        pun.Server = "localhost";
        chat = pun.GetChatSettings();
        Assert.Equal(("eu", "localhost"), (chat.FixedRegion, chat.Server));
    }
}
