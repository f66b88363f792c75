using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace DrameTix
{
    /// <summary>
    /// This collection of methods includes methods for
    /// data conversion, data validation,
    /// form and error handling.
    /// </summary>
    public class CSharpLibrary
    {
        #region Input Validation
        // Return true for a valid IP Address.
        public bool IsValidIPAddress(string sIPAddress)
        {
            // Without pattern mode, only a strict four-part numeric address passes.
            return IsValidIPAddress(sIPAddress, false);
        }
        public bool IsValidIPAddress(string sIPAddress, bool bTestForPatternMatch)
        {
            // bTestForPatternMatch - Values that do not look like an IP Address (first or last two letters
            // numeric and more then two segments) are accepted, and one invalid segment is tolerated.
            bool bPatternMatchTest = false;
            // This counts failing segments, and only pattern mode uses it.
            int iPatternMatchTest = 0;
            int iSegment = 0;
            // Null, empty, and values over 255 characters are rejected before splitting.
            if (!IsValidString(sIPAddress, 1, 255))
            { return false; }
            try
            {
                string[] arrayIPAddress = sIPAddress.Split('.');
                if (sIPAddress != null)
                {
                    if (sIPAddress.Length > 2)
                    {
                        if (IsValidNumber(sIPAddress.Substring(0, 2)) ||
                          IsValidNumber(sIPAddress.Substring((sIPAddress.Length - 2), 2)))
                        {
                            bPatternMatchTest = true;
                        }
                    }
                }
                // In pattern mode this returns valid early unless the value has more than two
                // dot-separated parts and starts or ends with two digits. So
                // "server01.example.com" and "Server01" are accepted here as host names.
                if (bTestForPatternMatch && !(arrayIPAddress.Length > 2 && bPatternMatchTest))
                {
                    return true;
                }
                if (arrayIPAddress.Length != 4)
                {
                    return false; // This is not a valid number
                }
                else
                {
                    // Evaluate IP Address structure
                    for (iSegment = 0; iSegment < arrayIPAddress.Length; iSegment++)
                    {
                        // Each segment is parsed as a decimal in the current culture and then
                        // range-checked inclusively.
                        if (!IsValidNumber(arrayIPAddress[iSegment], 0, 255))
                        {
                            if (bTestForPatternMatch)
                            {
                                // The pre-increment makes the first failing segment count 1, which
                                // is skipped. The second makes it 2, which rejects the value.
                                if (++iPatternMatchTest < 2)
                                {
                                    continue; // tolerate one invalid segment.
                                }
                            }
                            return false;
                        }
                    }
                }
            }
            catch
            {
                // This is not a valid number
                return false;
            }

            return true;
        }
        // Alert the user that the ip/server address entered was invalid, in a message box.
        public bool InvalidServerAddressAlert(ref TextBox txtIPAddressField, bool bIPAddressesOnly)
        {
            // Focus moves back to the field only on OK; Cancel leaves focus where it was.
            if (InvalidServerAddressAlert(txtIPAddressField.Text, bIPAddressesOnly))
            {
                txtIPAddressField.Focus();
                return true;
            }
            return false;
        }
        // Alert the user that the ip/server address entered was invalid, in a message box.
        public bool InvalidServerAddressAlert(string sIPAddressValue, bool bIPAddressesOnly)
        {
            // This shows the warning every time it is called, without testing the value. It
            // returns true only when the user picks OK. sIPAddressValue must not be null, since
            // its length chooses the wording.
            string sFieldName;
            string sMessage;
            string sInvalid;
            sFieldName = bIPAddressesOnly ? "IP Address" : "Server Host Name";
            sInvalid = "A valid " + sFieldName + " should be formatted similiar to '123.123.123.123'. Each IP Address segment must be between 0 and 255.  ";
            // The host-name hint is added only when bIPAddressesOnly is false, matching the field
            // name chosen above.
            if (!bIPAddressesOnly)
            { sInvalid += "You can also enter a valid domain name (i.e. 'network.yourserver.com') or network host name (i.e. 'Server01')."; }
            if (sIPAddressValue.Length > 0)
            {
                sMessage = "'" + sIPAddressValue + "' is not ";
            }
            else
            {
                sMessage = "You have not entered ";//Empty
            }
            if (DialogResult.OK == MessageBox.Show(sMessage + " a valid " + sFieldName + ".\n\nYou must enter a valid " + sFieldName + ". " + sInvalid, "Invalid " + sFieldName + " Entry", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
            {
                return true;
            }
            return false;
        }
        // Alert the user that the time entered was invalid, in a message box.
        public bool InvalidTimeAlert(ref TextBox txtTimeField)
        {
            return InvalidTimeAlert(ref txtTimeField, string.Empty);
        }
        // Alert the user that the time entered was invalid, in a message box.
        public bool InvalidTimeAlert(ref TextBox txtTimeField, string sMessageInstructions)
        {
            // Focus returns to the field only when the user picks OK.
            if (InvalidTimeAlert(txtTimeField.Text, sMessageInstructions))
            {
                txtTimeField.Focus();
                return true;
            }
            return false;
        }
        // Alert the user that the time entered was invalid, in a message box.
        public bool InvalidTimeAlert(string sTimeValue)
        {
            return InvalidTimeAlert(sTimeValue, string.Empty);
        }
        // Alert the user that the time entered was invalid, in a message box.
        public bool InvalidTimeAlert(string sTimeValue, string sMessageInstructions)
        {
            string sMessage;
            if (sTimeValue.Length > 0)
            {
                sMessage = "'" + sTimeValue + "' is not ";
            }
            else
            {
                sMessage = "You have not entered ";//Empty
            }
            // An empty sMessageInstructions is replaced by the default AM/PM hint, so the
            // overloads that pass string.Empty get that text.
            if (sMessageInstructions.Length == 0)
            {
                sMessageInstructions = "You must enter a valid time value similiar to the following format: '12:05 PM'.  Please include 'AM' or 'PM'.";
            }
            if (DialogResult.OK == MessageBox.Show(sMessage + " a valid time value.\n\n" + sMessageInstructions, "Invalid Time Entry", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
            {
                return true;
            }
            return false;
        }
        // Return true if the value oValue between are within the end's inclusive.
        public bool IsValidNumber(object oValue)
        {
            // With no bounds, any text that parses as a decimal passes, including negatives and
            // fractions such as "-1.5".
            return IsValidNumber(oValue, null, null, true);
        }
        // Return true if the value oValue between are within the end's inclusive.
        public bool IsValidNumber(object oValue, decimal iMin)
        {
            return IsValidNumber(oValue, iMin, null, true);
        }
        // Return true if the value oValue between are within the end's inclusive.
        public bool IsValidNumber(object oValue, decimal iMin, decimal iMax)
        {
            return IsValidNumber(oValue, iMin, iMax, true);
        }
        // Return true if the value oValue between are within the end's inclusive.
        private bool IsValidNumber(object oValue, object iMin, object iMax, bool bEvaluate)
        {
            // iMin and iMax must each be null or a boxed decimal, because they are unboxed with a
            // decimal cast. A null bound leaves that side open. Null oValue, or text that
            // decimal.TryParse rejects, gives false. Bounds are inclusive: with 0 and 255, "255"
            // passes and "256" fails.
            decimal decValue;
            if (oValue != null &&
                decimal.TryParse(oValue.ToString(), out decValue))
            {
                if (iMin != null && iMax != null)
                {
                    return (decimal)iMin <= decValue && decValue <= (decimal)iMax;
                }
                else
                    if (iMin != null)
                    {
                        return (decimal)iMin <= decValue;
                    }
                    else
                        if (iMax != null)
                        {
                            return decValue <= (decimal)iMax;
                        }
                        else
                        {
                            return true;
                        }
            }
            return false;
        }
        // Alert the user that the number entered was invalid, in a message box.
        public bool InvalidNumberAlert(ref TextBox txtNumberField)
        {
            return InvalidNumberAlert(ref txtNumberField, false, false,
                                      decimal.Zero, decimal.Zero);
        }
        // Alert the user that the number entered was invalid, in a message box.
        public bool InvalidNumberAlert(ref TextBox txtNumberField, decimal iMin)
        {
            return InvalidNumberAlert(ref txtNumberField, true, false,
                                      iMin, decimal.Zero);
        }
        // Alert the user that the number entered was invalid, in a message box.
        public bool InvalidNumberAlert(ref TextBox txtNumberField, bool bMaxOnly,
                                       decimal iMax)
        {
            // When bMaxOnly is false, no range is described at all, because the minimum flag is
            // also false.
            return InvalidNumberAlert(ref txtNumberField, false, bMaxOnly,
                                      decimal.Zero, iMax);
        }
        // Alert the user that the number entered was invalid, in a message box.
        public bool InvalidNumberAlert(ref TextBox txtNumberField, decimal iMin,
                                       decimal iMax)
        {
            return InvalidNumberAlert(ref txtNumberField, true, true,
                                      iMin, iMax);
        }
        // Alert the user that the number entered was invalid, in a message box.
        private bool InvalidNumberAlert(ref TextBox txtNumberField, bool bUseMin,
                                        bool bUseMax, decimal iMin, decimal iMax)
        {
            if (InvalidNumberAlert(txtNumberField.Text, bUseMin, bUseMax,
                                   iMin, iMax))
            {
                txtNumberField.Focus();

                return true;
            }
            else
            { return false; }
        }
        // Alert the user that the number entered was invalid, in a message box.
        public bool InvalidNumberAlert(string sNumberValue)
        {
            // These zeros are boxed ints. The private overload only formats bounds into text, so
            // their type does not matter there.
            return InvalidNumberAlert(sNumberValue, false, false, 0, 0);
        }
        // Alert the user that the number entered was invalid, in a message box.
        public bool InvalidNumberAlert(string sNumberValue, decimal iMin)
        {
            return InvalidNumberAlert(sNumberValue, true, false, iMin, 0);
        }
        // Alert the user that the number entered was invalid, in a message box.
        public bool InvalidNumberAlert(string sNumberValue, bool bMaxOnly,
                                       decimal iMax)
        {
            return InvalidNumberAlert(sNumberValue, false, bMaxOnly, 0, iMax);
        }
        // Alert the user that the number entered was invalid, in a message box.
        public bool InvalidNumberAlert(string sNumberValue, decimal iMin,
                                       decimal iMax)
        {
            return InvalidNumberAlert(sNumberValue, true, true, iMin, iMax);
        }
        // Alert the user that the number entered was invalid, in a message box,
        // describing the allowed range.
        private bool InvalidNumberAlert(string sNumberValue, bool bUseMin,
        bool bUseMax, object iMin, object iMax)
        {
            // This only builds and shows the message and never compares the value with the bounds.
            // It returns true when the user picks OK and false on Cancel.
            string sMessage;
            string sInvalid = string.Empty;
            if (sNumberValue.Length > 0)
            {
                sMessage = "'" + sNumberValue + "' is not ";
            }
            else
            {
                sMessage = "You have not entered "; //Empty
            }

            // Both flags give "between 1 and 10", and only the maximum gives "less than or equal
            // to". With neither flag, sInvalid stays empty and the sentence ends after "Number".
            if (bUseMin && bUseMax)
            {
                sInvalid = " between " + iMin.ToString() + " and " + iMax.ToString();
            }
            else
                if (bUseMax)
                {
                    sInvalid = " less than or equal to " + iMax.ToString();
                }
                else
                {
                    if (bUseMin)
                    {
                        sInvalid = " greater than or equal to " + iMin.ToString();
                    }
                }
            if (DialogResult.OK == MessageBox.Show(sMessage + " a valid Number value." +
                 "\n\nYou must enter a valid Number" + sInvalid + ".", "Invalid Number Entry", MessageBoxButtons.OKCancel,
                  MessageBoxIcon.Exclamation))
            { return true; }
            return false;
        }
        // Return true if the value sString is between sMin and Max's
        // equal in length.
        public bool IsValidString(object oValue)
        {
            return IsValidString(oValue, null, null, 0);
        }
        // Return true if the value sString is between sMin and Max's
        // equal in length and alpha numeric.
        public bool IsValidString(object oValue, bool bMustBeAlphaNumeric)
        {
            if (IsValidString(oValue, null, null, 0))
            {
                if (!bMustBeAlphaNumeric)
                {
                    return true;
                }
                else
                {
                    // oValue is non-null here, because the length check returns false for null.
                    return IsAlphaNumeric(oValue.ToString());
                }
            }
            return false;
        }
        // Return true if the value sString is between sMin and Max's
        // equal in length.
        public bool IsValidString(object oValue, int iMinLength)
        {
            return IsValidString(oValue, iMinLength, null, 0);
        }
        // Return true if the value sString is between sMin and Max's
        // equal in length and alpha numeric.
        public bool IsValidString(object oValue, int iMinLength,
                                  bool bMustBeAlphaNumeric)
        {
            if (IsValidString(oValue, iMinLength, null, 0))
            {
                if (!bMustBeAlphaNumeric)
                {
                    return true;
                }
                else
                {
                    return IsAlphaNumeric(oValue.ToString());
                }
            }
            return false;
        }
        // Return true if the value sString is between sMin and Max's
        // equal in length.
        public bool IsValidString(object oValue, int iMinLength, int iMaxLength)
        {
            // The trailing 0 selects the private overload that takes boxed bounds. Neither public
            // four-argument overload accepts an int in last place, so changing this argument
            // changes which method runs.
            return IsValidString(oValue, iMinLength, iMaxLength, 0);
        }
        // Return true if the value sString is between sMin and Max's
        // equal in length.
        public bool IsValidString(object oValue, int iMinLength, int iMaxLength,
            char[] CharsProhibited)
        {
            if (IsValidString(oValue, iMinLength, iMaxLength, 0))
            {
                // CharsProhibited must not be null. An empty array prohibits nothing and leaves
                // only the length check.
                foreach (char Char in CharsProhibited)
                {
                    if (oValue.ToString().IndexOf(Char) >= 0)
                    {
                        return false; // if we find one in our string then return false;
                    }
                }
                return true;
            }
            return false;
        }
        // Return true if the value sString is between sMin and Max's
        // equal in length and alpha numeric.
        public bool IsValidString(object oValue, int iMinLength, int iMaxLength,
                                  bool bMustBeAlphaNumeric)
        {
            if (IsValidString(oValue, iMinLength, iMaxLength, 0))
            {
                if (!bMustBeAlphaNumeric)
                {
                    return true;
                }
                else
                {
                    return IsAlphaNumeric(oValue.ToString());
                }
            }
            return false;
        }
        // Return true if the value sString is between sMin and Max's
        // equal in length.
        private bool IsValidString(object oValue, object iMin, object iMax,
                                      int iFluff)
        {
            // Length is measured on oValue.ToString(), so the number 12345 has length 5. iMin and
            // iMax must be null or boxed ints; any other boxed type fails the cast, and the catch
            // reports false. A null bound leaves that side open, and the range is inclusive.
            try
            {
                if (oValue == null)
                {
                    return false;
                }

                int iValue = oValue.ToString().Length;
                if (iMin != null && iMax != null)
                {
                    return (int)iMin <= iValue && iValue <= (int)iMax;
                }
                else
                    if (iMin != null)
                    {
                        return (int)iMin <= iValue;
                    }
                    else
                        if (iMax != null)
                        {
                            return iValue <= (int)iMax;
                        }
                        else
                        {
                            return true;
                        }
            }
            catch
            {
                return false;
            }
        }
        // Determine if a string is alpha numeric and contain no other characters.
        public bool IsAlphaNumeric(string sString)
        {
            // The default accepts letters, digits, space, hyphen, underscore, comma and period, so
            // "Server-01, Rack 2." passes and "a/b" fails.
            return IsAlphaNumeric(sString, true, true, true, new char[] { ' ', '-', '_', ',', '.' });
        }
        // Determine if a string is alpha numeric and contain no other characters.
        public bool IsAlphaNumeric(string sString, bool bAllowNumbers, bool bAllowUpperCharacters,
                                   bool bAllowLowerCharacters, char[] cAllowableSpecialCharacters)
        {
            bool bNumeric, bUpper, bLower, bAllowable;
            // sString must not be null. An empty string has no characters to reject and returns
            // true.
            char[] cArray = sString.ToCharArray();
            // Array.Sort reorders the caller's array in place, and the BinarySearch below needs
            // that ascending order. The array must not be null; pass an empty one to allow no
            // special characters.
            Array.Sort(cAllowableSpecialCharacters);

            for (int i = 0; i < cArray.Length; i++)
            {
                // Only ASCII digits and letters count here, so an accented letter such as 'é' is
                // rejected unless it is listed as special.
                bNumeric = '0' <= cArray[i] && cArray[i] <= '9';
                if (!bAllowNumbers && bNumeric)
                {
                    return false;
                }
                bUpper = 'A' <= cArray[i] && cArray[i] <= 'Z';
                if (!bAllowUpperCharacters && bUpper)
                {
                    return false;
                }
                bLower = 'a' <= cArray[i] && cArray[i] <= 'z';
                if (!bAllowLowerCharacters && bLower)
                {
                    return false;
                }
                bAllowable = (Array.BinarySearch(
                                         cAllowableSpecialCharacters, cArray[i]) >= 0);
                // A character passes if it is in an allowed class or in the special list. A
                // disallowed class has already returned false above, so listing a digit as special
                // does not allow it again.
                if (!(bNumeric || bLower || bUpper || bAllowable))
                { return false; }
            }
            return true;
        }
        // Alert the user that the string was too long or too short, in a message box.
        public bool InvalidStringAlert(ref TextBox txtStringField)
        {
            return InvalidStringAlert(ref txtStringField, string.Empty, false, false,
                                      0, 0);
        }
        // Alert the user that the string was too long or too short, in a message box.
        public bool InvalidStringAlert(ref TextBox txtStringField, string sStringName)
        {
            return InvalidStringAlert(ref txtStringField, sStringName, false, false,
                                      0, 0);
        }
        // Alert the user that the string was too long or too short, in a message box.
        public bool InvalidStringAlert(ref TextBox txtStringField, string sStringName,
                                       int iMin)
        {
            return InvalidStringAlert(ref txtStringField, sStringName, true, false,
                                      iMin, 0);
        }
        // Alert the user that the string was too long or too short, in a message box.
        public bool InvalidStringAlert(ref TextBox txtStringField, string sStringName,
                                       bool bMaxOnly, int iMax)
        {
            return InvalidStringAlert(ref txtStringField, sStringName, false, bMaxOnly,
                                      0, iMax);
        }
        // Alert the user that the string was too long or too short, in a message box.
        public bool InvalidStringAlert(ref TextBox txtStringField, string sStringName,
                                       int iMin, int iMax)
        {
            return InvalidStringAlert(ref txtStringField, sStringName, true, true,
                                      iMin, iMax);
        }
        // Alert the user that the string was too long or too short, in a message box.
        private bool InvalidStringAlert(ref TextBox txtStringField,string sStringName,
                                      bool bUseMin, bool bUseMax, int iMin, int iMax)
        {
            // Focus returns to the field only when the user picks OK.
            if (InvalidStringAlert(txtStringField.Text, sStringName, bUseMin, bUseMax,
                                   iMin, iMax))
            {
                txtStringField.Focus();

                return true;
            }
            else
            { return false; }
        }
        // Alert the user that the string was too long or too short, in a message box.
        public bool InvalidStringAlert(string sStringValue)
        {
            return InvalidStringAlert(sStringValue, string.Empty, false, false, 0, 0);
        }
        // Alert the user that the string was too long or too short, in a message box.
        public bool InvalidStringAlert(string sStringValue, string sStringName)
        {
            return InvalidStringAlert(sStringValue, sStringName, false, false, 0, 0);
        }
        // Alert the user that the string was too long or too short, in a message box.
        public bool InvalidStringAlert(string sStringValue, string sStringName,
                                       int iMin)
        {
            return InvalidStringAlert(sStringValue, sStringName, true, false,
                                      iMin, 0);
        }
        // Alert the user that the string was too long or too short, in a message box.
        public bool InvalidStringAlert(string sStringValue, string sStringName,
                                       bool bMaxOnly, int iMax)
        {
            return InvalidStringAlert(sStringValue, sStringName, false, bMaxOnly,
                                      0, iMax);
        }
        // Alert the user that the string was too long or too short, in a message box.
        public bool InvalidStringAlert(string sStringValue, string sStringName,
                                       int iMin, int iMax)
        {
            return InvalidStringAlert(sStringValue, sStringName, true, true,
                                      iMin, iMax);
        }
        // Alert the user that the sStringValue was not valid, in a message box.
        private bool InvalidStringAlert(string sStringValue, string sStringName,
                                bool bUseMin, bool bUseMax, object iMin, object iMax)
        {
            string sMessage;
            string sInvalid = string.Empty;
            // This only shows the message and returns true on OK; it does not measure
            // sStringValue. Neither string may be null, and an empty sStringName becomes "String".
            if (sStringValue.Length > 0)
            {
                sMessage = "'" + sStringValue + "' is not ";
            }
            else
            {
                sMessage = "You have not entered "; //Empty
            }
            if (sStringName.Length == 0)
            { sStringName = "String"; }
            if (bUseMin && bUseMax)
            {
                sInvalid = " the " + sStringName + "'s length must be between " + iMin.ToString() + " and " + iMax.ToString() + " character(s)";
            }
            else
                if (bUseMax)
                {
                    sInvalid = " the " + sStringName + "'s length must be less than or equal to " + iMax.ToString() + " character(s)";
                }
                else
                {
                    if (bUseMin)
                    {
                        sInvalid = " the " + sStringName + "'s length must be greater than or equal to " + iMin.ToString() + " character(s)";
                    }
                }
            if (DialogResult.OK == MessageBox.Show(sMessage + " a valid " + sStringName + ".\n\nYou must enter a valid " + sStringName + sInvalid + ".", "Invalid " + sStringName + " Entry", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
            { return true; }
            return false;
        }
        // Alert the user that no valid entry was selected in the combo box, in a message box.
        public bool InvalidComboBoxAlert(ref ComboBox lstComboBox, string sComboBoxName)
        {
            // The warning is always shown without looking at the selection, and an empty
            // sComboBoxName becomes "ComboBox". Focus moves to the box only when the user picks
            // OK.
            string sMessage = "You have not selected ";
            if (sComboBoxName.Length == 0)
            { sComboBoxName = "ComboBox"; }
            if (DialogResult.OK == MessageBox.Show(sMessage + " a valid entry for the " + sComboBoxName + ".\n\nYou must enter a valid " + sComboBoxName + ".", "Invalid " + sComboBoxName + " Entry", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
            {
                lstComboBox.Focus();
                return true;
            }
            return false;
        }
        #endregion // End of Input Validation region
        #region Form Methods
        // Disable the controls on the form except any controls in the oControlsToSkip array.
        public void DisableAllSubControls(Control oControlToDisable, object[] oControlsToSkip)
        {
            // A skipped control keeps its whole subtree as it was, because recursion happens only
            // in the branch that is not skipped. oControlToDisable itself is never changed, only
            // its descendants.
            foreach (Control oControl in oControlToDisable.Controls)
            {
                if (!SkipControl(oControl, oControlsToSkip))
                {
                    if (oControl.HasChildren)
                    {
                        DisableAllSubControls(oControl, oControlsToSkip);
                    }
                    oControl.Enabled = false;
                }
            }
        }
        // Enable the controls on the form except any controls in the oControlsToSkip array.
        public void EnableAllSubControls(Control oControlToEnable, object[] oControlsToSkip)
        {
            // This follows the same rules as disabling: a skipped container's children are left
            // alone, and the root keeps its state.
            foreach (Control oControl in oControlToEnable.Controls)
            {
                if (!SkipControl(oControl, oControlsToSkip))
                {
                    if (oControl.HasChildren)
                    {
                        EnableAllSubControls(oControl, oControlsToSkip);
                    }
                    oControl.Enabled = true;
                }
            }
        }
        // Used by DisableAllSubControls and EnableAllSubControls methods, to determine if
        // we should skip the methods enabling or disabling capabilitys for the control.
        private bool SkipControl(Control oControlToTest, object[] oControlsToSkip)
        {
            // A null skip list skips nothing. Entries must not be null, because Equals is called
            // on each of them.
            if (oControlsToSkip != null)
            {
                for (int i = 0; i < oControlsToSkip.Length; i++)
                {
                    if (oControlsToSkip[i].Equals(oControlToTest))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion // End of Form Methods region
        #region Data Type Conversions

        // Change the string to Proper Case.
        public static string ProperCase(string sString)
        {
            // Null is returned unchanged. The current culture's LCID steers the casing rules that
            // StrConv applies.
            if (sString != null)
            {
                return Strings.StrConv(sString.ToString(), VbStrConv.ProperCase,
                                       System.Globalization.CultureInfo.CurrentCulture.LCID);
            }
            return sString;
        }
        // Convert the valid numbers of a string array into an integer array.
        public int[] ConvertToIntArray(string[] aStringArray)
        {
            int iSlots = 0;
            int iSlot = 0;
            int[] aIntArray;

            // The first pass counts entries so the array is sized exactly. Both passes must use
            // the same test, or the slot count and the writes fall out of step. For example, {"3",
            // "x", null, "7"} gives {3, 7}.
            for (int ctr = 0; ctr < aStringArray.Length; ctr++)
            {
                if (IsValidNumber(aStringArray[ctr]))
                {
                    iSlots++;
                }
            }
            aIntArray = new int[iSlots];
            for (int ctr = 0; ctr < aStringArray.Length; ctr++)
            {
                if (IsValidNumber(aStringArray[ctr]))
                {
                    aIntArray[iSlot++] = Convert.ToInt32(decimal.Parse(aStringArray[ctr]));
                }
            }
            return aIntArray;
        }
        // Convert the total seconds into a minutes and seconds string.
        public string ConvertToMinsSecs(int iSeconds)
        {
            return ConvertToMinsSecs(iSeconds, ":");
        }
        // Convert the total seconds into a minutes and seconds string.
        public string ConvertToMinsSecs(float iSeconds)
        {
            return ConvertToMinsSecs(iSeconds, ":");
        }
        // Convert the total seconds into a minute seperated seconds string.
        // Use any string to seperate hours, mins, sec's.
        public string ConvertToMinsSecs(float iSeconds, string sSeperator)
        {
            // Math.Round rounds to whole seconds with halves going to even, so 90.5 gives 90 and
            // 91.5 gives 92. Minutes are not capped at 59: 3725 seconds gives "62:05".
            TimeSpan oTimeSpan = new TimeSpan(0, 0, (int)Math.Round(iSeconds));
            int iMinutes = (int)oTimeSpan.TotalMinutes;
            int iSecs = oTimeSpan.Seconds;
            // The sign comes from the total and both parts print as absolute values, so -65
            // seconds gives "-01:05".
            return (oTimeSpan.TotalMilliseconds < 0 ? "-" : string.Empty) + Math.Abs(iMinutes).ToString().PadLeft(2, '0') + sSeperator + Math.Abs(iSecs).ToString().PadLeft(2, '0');
        }
        // Convert the total seconds into a Hour, Minute, Second string without padding the hours.
        public string ConvertToHrsMinsSecsNoPad(double dSeconds, string sSeperator)
        {
            // FromSeconds keeps the fraction in the TimeSpan, but only whole seconds are printed,
            // so 125.9 gives "02:05".
            TimeSpan oTimeSpan = TimeSpan.FromSeconds(dSeconds);

            string sHrsMinsSecs = oTimeSpan.TotalMilliseconds < 0 ? "-" : string.Empty;
            // The hour part is left out when it is zero and is printed without padding. 125
            // seconds gives "02:05", and 3725 gives "1:02:05".
            sHrsMinsSecs = oTimeSpan.Hours == 0 ? sHrsMinsSecs : (sHrsMinsSecs + oTimeSpan.Hours.ToString("##0") + sSeperator);

            sHrsMinsSecs = sHrsMinsSecs + oTimeSpan.Minutes.ToString().PadLeft(2, '0') + sSeperator;
            sHrsMinsSecs += oTimeSpan.Seconds.ToString().PadLeft(2, '0');
            return sHrsMinsSecs;
        }
        // Convert the TimeSpan into a Hour, Minute, Second, string by use of a provided seperator.
        public string ConvertToHrsMinsSecsNoPad(TimeSpan oTimeSpan, string sSeperator)
        {
            // TotalHours keeps whole days in the hour count, so 90000 seconds gives "25:00:00".
            int iHours = (int)oTimeSpan.TotalHours;
            int iMinutes = oTimeSpan.Minutes;
            int iSecs = oTimeSpan.Seconds;
            // The sign comes from the total and the parts print as absolute values. -3725 seconds
            // gives "-1:02:05", and -65 seconds, with no whole hour, gives "-01:05".
            string sHrsMinsSecs = oTimeSpan.TotalMilliseconds < 0 ? "-" : string.Empty;
            sHrsMinsSecs = iHours == 0 ? sHrsMinsSecs : (sHrsMinsSecs + Math.Abs(iHours).ToString("##0") + sSeperator);
            sHrsMinsSecs = sHrsMinsSecs + Math.Abs(iMinutes).ToString().PadLeft(2, '0') + sSeperator + Math.Abs(iSecs).ToString().PadLeft(2, '0');
            return sHrsMinsSecs;
        }
        // Convert the total seconds into an hours min secs string.
        public string ConvertToHrsMinsSecs(int iSeconds)
        {
            return ConvertToHrsMinsSecs(iSeconds, ":");
        }
        // Convert the total seconds into an hours min secs string.
        public string ConvertToHrsMinsSecs(float iSeconds)
        {
            return ConvertToHrsMinsSecs(iSeconds, ":");
        }
        // Convert the timespan into an hours min secs string
        public string ConvertToHrsMinsSecs(TimeSpan oTimeSpan)
        {
            return ConvertToHrsMinsSecs(oTimeSpan, ":");
        }
        // Convert the total seconds into an hours min secs string.
        // use any string to seperate hours, mins, sec's.
        public string ConvertToHrsMinsSecs(float iSeconds, string sSeperator)
        {
            // This rounds to whole seconds, halves to even, before building the TimeSpan, the same
            // as ConvertToMinsSecs.
            return ConvertToHrsMinsSecs(new TimeSpan(0, 0, (int)Math.Round(iSeconds)), sSeperator);

        }
        // Convert the TimeSpan into a Hour, Minute, Second, string by use of a provided seperator.
        public string ConvertToHrsMinsSecs(TimeSpan oTimeSpan, string sSeperator)
        {
            // Hours are padded to at least two digits and include whole days. 3725 seconds gives
            // "01:02:05" and 90000 gives "25:00:00". A negative total prints one leading minus
            // before absolute parts.
            int iHours = (int)oTimeSpan.TotalHours;
            int iMinutes = oTimeSpan.Minutes;
            int iSecs = oTimeSpan.Seconds;
            return (oTimeSpan.TotalMilliseconds < 0 ? "-" : string.Empty) + Math.Abs(iHours).ToString().PadLeft(2, '0') + sSeperator + Math.Abs(iMinutes).ToString().PadLeft(2, '0') + sSeperator + Math.Abs(iSecs).ToString().PadLeft(2, '0');
        }
        // Convert the string into an single precision variable.
        public float ConvertToSeconds(string sMinsSecs)
        {
            return ConvertToSeconds(sMinsSecs, ":");
        }
        // Convert the string into an single precision variable.
        public float ConvertToSeconds(string sMinsSecs, string sSeperator)
        {
            string sMins = string.Empty;
            string sSecs = string.Empty;
            float fMins = 0;
            float fSecs = 0;
            // Null or empty input returns 0, the same result as a real zero or unparsable text.
            if (IsValidString(sMinsSecs, 1))
            {
                // Only the first separator splits the text, and everything after it is read as
                // seconds. "2:30" gives 150, ":30" gives 30, "2:" gives 120, and "1:02:03" gives
                // 60 because "02:03" is not a number.
                if (sMinsSecs.IndexOf(sSeperator) >= 0)
                {
                    sMins = sMinsSecs.Substring(0, sMinsSecs.IndexOf(sSeperator));
                    if (sMinsSecs.Length >= (sMinsSecs.IndexOf(sSeperator) + 1))
                    {
                        sSecs = sMinsSecs.Substring(sMinsSecs.IndexOf(sSeperator) + 1, ((sMinsSecs.Length) -
                                                   (sMinsSecs.IndexOf(sSeperator) + 1)));
                    }
                    // An empty or non-numeric part counts as 0 rather than failing the whole
                    // value.
                    if (IsValidNumber(sMins))
                    {
                        fMins = float.Parse(sMins);
                    }
                    if (IsValidNumber(sSecs))
                    {
                        fSecs = float.Parse(sSecs);
                    }
                    return (fMins * 60 + fSecs);
                }
                else
                    if (IsValidNumber(sMinsSecs))
                    {
                        return float.Parse(sMinsSecs);
                    }
            }
            return 0F;
        }
        // Comma Seperate two strings.
        public string CommaSeperateStrings(string sExistingIDs, string NewIDs)
        {
            // Neither argument may be null. An empty list takes NewIDs as is, and an empty NewIDs
            // leaves the list unchanged, so no stray comma appears: "1,2" and "3" give "1,2,3".
            if (sExistingIDs.Length > 0)
            {
                if (NewIDs.Length > 0)
                {
                    sExistingIDs += "," + NewIDs;
                }
            }
            else
            { sExistingIDs = NewIDs; }
            return sExistingIDs;
        }
        // Return the directory part of a full file path.
        public string GetDirectoryPath(string sFullFilePath)
        {
            // Only backslashes count as separators, and one at index 0 does not. "C:\a\b.txt"
            // gives "C:\a", while "\b.txt", "b.txt" and null give an empty string.
            if (IsValidString(sFullFilePath, 1) && sFullFilePath.LastIndexOf(@"\") > 0)
            {
                return sFullFilePath.Substring(0,
                           sFullFilePath.LastIndexOf(@"\"));
            }
            return string.Empty;
        }

        // Combine a Date's actual date, with a time's actual time into one date value.
        public DateTime MergeDateAndTime(string sDate, string sTime)
        {
            // Both strings are parsed with the current culture. Text that does not parse throws
            // rather than giving a default.
            DateTime dDate = DateTime.Parse(sDate); // This converts our string date a date field.
            DateTime dTime = DateTime.Parse(sTime); // This converts our string time into an time field, not valid alone.
            // Only year, month and day come from sDate, and only hour, minute and second come from
            // sTime. Any time in sDate, the date part of sTime and all milliseconds are dropped,
            // and the result's Kind is Unspecified.
            return new DateTime(dDate.Year, dDate.Month, dDate.Day, dTime.Hour, dTime.Minute, dTime.Second);
        }
        #endregion // End of Data Type Conversion region
    }
}
