/*
 * Checks that the Utilities ID comparers treat two arrays or lists as equal when they hold the
 * same distinct IDs in any order.
 */
using System.Collections.Generic;
using DrameTix;
using Xunit;

namespace ReportViewer.Tests
{
    public class UtilitiesTests
    {
        [Fact]
        public void IdArraysAndListsCompareByMembershipIgnoringOrder()
        {
            Assert.True(Utilities.IdArraysEqual(new[] { 3, 1, 2 }, new[] { 1, 2, 3 }));
            // Repeats do not matter here: both sides hold only the IDs 1 and 2, so they are equal.
            Assert.True(Utilities.IdArraysEqual(new[] { 1, 1, 2 }, new[] { 1, 2, 2 }));
            Assert.False(Utilities.IdArraysEqual(new[] { 1, 2 }, new[] { 1, 2, 3 }));
            Assert.False(Utilities.IdArraysEqual(new[] { 1, 4 }, null));
            Assert.True(Utilities.IdListsEqual(new List<int> { 5, 6 }, new List<int> { 6, 5 }));
            Assert.False(Utilities.IdListsEqual(new List<int> { 5, 6 }, new List<int> { 6, 7 }));
        }
    }
}
