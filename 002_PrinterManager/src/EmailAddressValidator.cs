/*
 * Accepts an address only when all of it matches one pattern: dot-joined local atoms, an @,
 * hyphen-inner domain labels, and a last label of two or more letters.
 */
using System;
using System.Text.RegularExpressions;

public sealed class EmailAddressValidator
{
    private static readonly Regex pattern = new Regex(
        @"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@[A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?(\.[A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?)*\.[A-Za-z]{2,}$");

    public bool IsValid(String address)
    {
        return address != null && pattern.IsMatch(address);
    }
}
