/*
 * Compares two collections of integer ids for equality, ignoring order, with one method for arrays
 * and one for lists.
 */
using System;
using System.Collections.Generic;

namespace DrameTix
{
    public class Utilities
    {
        /// <summary>
        /// Two nulls are equal and a single null is not. Otherwise the lengths must match and every
        /// id of the first must occur somewhere in the second. Duplicates are not matched
        /// one-to-one, so {1, 1, 2} and {1, 2, 2} compare equal. The nested loops make the cost
        /// grow with the square of the length.
        /// </summary>
        public static bool IdArraysEqual(int[] firstArray, int[] secondArray)
        {
            if ((firstArray == null) && (secondArray == null))
            {
                return true;
            }
            
            if ((firstArray == null) || (secondArray == null))
            {
            	return false;
            }
            
            bool b_equal = true;
            bool b_found_id = false;
            
            if (firstArray.Length != secondArray.Length)
            {
                return false;
            }
            else
            {
                foreach(int firstId in firstArray)
                {
                    b_found_id = false;
                    foreach(int secondId in secondArray)
                    {
                        if (firstId == secondId)
                        {
                            b_found_id = true;
                            break;
                        }
                    }

                    if (!(b_found_id))
                    {
                        b_equal = false;
                        break;
                    }
                }
            }

            return b_equal;
        }

        /// <summary>
        /// Same rule as IdArraysEqual, using List.Contains for the inner search, so {1, 1, 2} and
        /// {1, 2, 2} are equal here too.
        /// </summary>
        public static bool IdListsEqual(List<int> firstList, List<int> secondList)
        {
            if ((firstList == null) && (secondList == null))
            {
                return true;
            }

            if ((firstList == null) || (secondList == null))
            {
                return false;
            }

            bool b_equal = true;
            if (firstList.Count != secondList.Count)
            {
                return false;
            }

            foreach(int rowNum in firstList)
            {
                if (!(secondList.Contains(rowNum)))
                {
                    b_equal = false;
                    break;
                }
            }

            return b_equal;
        }
    }
}
