/*
 * Checks PrinterNativeApi's single-address and address-list validation, on which the SMTP dialog's
 * sender check relies.
 */
using Xunit;

/// <summary>The e-mail address rules that the SMTP dialog's sender check rests on.</summary>
public class EmailAddressTests
{
    /// <summary>
    /// An address needs a local part, an @ and a dotted domain, with no spaces; the empty string is
    /// rejected.
    /// </summary>
    [Theory]
    [InlineData("user@example.com", true)]
    [InlineData("first.last+tag@mail.example.org", true)]
    [InlineData("user@", false)]
    [InlineData("user.example.com", false)]
    [InlineData("user@example", false)]
    [InlineData("two words@example.com", false)]
    [InlineData("", false)]
    public void SingleAddress(string address, bool valid)
    {
        Assert.Equal(valid, PrinterNativeApi.IsValidEmailAddress(address));
    }

    /// <summary>
    /// Both ";" and "," separate addresses, with spaces allowed around them, and a single bad entry
    /// fails the whole list.
    /// </summary>
    [Fact]
    public void AddressListNeedsEveryAddressValid()
    {
        Assert.True(PrinterNativeApi.AreValidEmailAddresses("a@example.com; b@example.org,c@example.net"));
        Assert.False(PrinterNativeApi.AreValidEmailAddresses("a@example.com; broken"));
    }
}
