/*
 * NUnit fixtures that each build one drawing or parsing object from fixed input and check its
 * public fields or the message it throws. The geometry fixtures pass four values to
 * AbsoluteCoordinates, the first two being start x and start y, as LineDirectionTester shows. They
 * then check the steep and growing flags, the side lengths in LineArea and the start values and
 * step signs in LineDirection. The parameter fixtures wrap one string in an array and pass it to a
 * parameter class constructor. They compare either the parsed first value or the msg of the
 * WrongCommandException it throws.
 */
using System;
using NUnit.Framework;
using System.Globalization;
using ConsoleDrawing;
using ConsoleDrawing.Buffering;
using ConsoleDrawing.CommandExecuting;

namespace ConsoleDrawing
{
    namespace Testing
    {
        [TestFixture]
        public class AbsoluteCoordinatesTester
        {
            [Test]
            public void TestCase()
            {
                // Every case starts at (0, 20) and moves the end point around it. Steep is
                // expected while the change in y (second vs fourth value) exceeds the change in x,
                // so ac3 and ac7, where both changes are 20, are not steep. Growing is expected
                // only while the fourth value is below 20.
                AbsoluteCoordinates ac1 = new AbsoluteCoordinates(0, 20, 0, 0);
                Assert.IsTrue(ac1.isGrowing, "ac1 - growing");
                Assert.IsTrue(ac1.isSteep, "ac1 - is steep");

                AbsoluteCoordinates ac2 = new AbsoluteCoordinates(0, 20, 10, 0);
                Assert.IsTrue(ac2.isGrowing, "ac2 - growing");
                Assert.IsTrue(ac2.isSteep, "ac2 - is steep");

                AbsoluteCoordinates ac3 = new AbsoluteCoordinates(0, 20, 20, 0);
                Assert.IsTrue(ac3.isGrowing, "ac3 - growing");
                Assert.IsFalse(ac3.isSteep, "ac3 - is steep");

                AbsoluteCoordinates ac4 = new AbsoluteCoordinates(0, 20, 20, 10);
                Assert.IsTrue(ac4.isGrowing, "ac4 - growing");
                Assert.IsFalse(ac4.isSteep, "ac4 - is steep");

                // A horizontal line, with equal y values, counts as not growing.
                AbsoluteCoordinates ac5 = new AbsoluteCoordinates(0, 20, 20, 20);
                Assert.IsFalse(ac5.isGrowing, "ac5 - growing");
                Assert.IsFalse(ac5.isSteep, "ac5 - is steep");

                AbsoluteCoordinates ac6 = new AbsoluteCoordinates(0, 20, 20, 30);
                Assert.IsFalse(ac6.isGrowing, "ac6 - growing");
                Assert.IsFalse(ac6.isSteep, "ac6 - is steep");

                AbsoluteCoordinates ac7 = new AbsoluteCoordinates(0, 20, 20, 40);
                Assert.IsFalse(ac7.isGrowing, "ac7 - growing");
                Assert.IsFalse(ac7.isSteep, "ac7 - is steep");

                AbsoluteCoordinates ac8 = new AbsoluteCoordinates(0, 20, 10, 40);
                Assert.IsFalse(ac8.isGrowing, "ac8 - growing");
                Assert.IsTrue(ac8.isSteep, "ac8 - is steep");
            }
        }

        [TestFixture]
        public class LineAreaTester
        {
            [Test]
            public void TestCase()
            {
                // Sides are inclusive cell counts, so spans of 0..29 and 0..19 give 30 and 20. The
                // ratio is long over short, 30 / 20 = 1.5.
                LineArea la1 = new LineArea(new AbsoluteCoordinates(0, 0, 29, 19));
                Assert.AreEqual(30, la1.longSide);
                Assert.AreEqual(20, la1.shortSide);
                Assert.AreEqual(1.5, la1.ratio);

                // A flat line still has a short side of 1, so the ratio is 30 / 1.
                LineArea la2 = new LineArea(new AbsoluteCoordinates(0, 0, 29, 0));
                Assert.AreEqual(30, la2.longSide);
                Assert.AreEqual(1, la2.shortSide);
                Assert.AreEqual(30, la2.ratio);

                // Swapping the axes gives the same sides, so the long side is the larger extent on
                // whichever axis it lies.
                LineArea la3 = new LineArea(new AbsoluteCoordinates(0, 0, 0, 29));
                Assert.AreEqual(30, la3.longSide);
                Assert.AreEqual(1, la3.shortSide);
                Assert.AreEqual(30, la3.ratio);

                // A single point counts as one cell on each side, giving a ratio of 1.
                LineArea la4 = new LineArea(new AbsoluteCoordinates(0, 0, 0, 0));
                Assert.AreEqual(1, la4.longSide);
                Assert.AreEqual(1, la4.shortSide);
                Assert.AreEqual(1, la4.ratio);
            }
        }

        [TestFixture]
        public class LineDirectionTester
        {
            [Test]
            public void TestCase()
            {
                // Not steep and not growing: x is the major axis, so coordinate1 is start x (0),
                // coordinate2 is start y (5), and both steps are +1.
                LineDirection ld1 = new LineDirection(new AbsoluteCoordinates(0,5,30,20));
                Assert.AreEqual(0, ld1.coordinate1);
                Assert.AreEqual(5, ld1.coordinate2);
                Assert.AreEqual(true, ld1.isOperator1X);
                Assert.AreEqual(1, ld1.operator1);
                Assert.AreEqual(1, ld1.operator2);

                // Not steep but growing: only operator2 flips to -1.
                LineDirection ld2 = new LineDirection(new AbsoluteCoordinates(0, 5, 30, 0));
                Assert.AreEqual(0, ld2.coordinate1);
                Assert.AreEqual(5, ld2.coordinate2);
                Assert.AreEqual(true, ld2.isOperator1X);
                Assert.AreEqual(1, ld2.operator1);
                Assert.AreEqual(-1, ld2.operator2);

                // Steep and growing: y becomes the major axis, so coordinate1 is start y (5), its
                // step operator1 is -1, and the x step stays +1.
                LineDirection ld3 = new LineDirection(new AbsoluteCoordinates(0, 5, 3, 0));
                Assert.AreEqual(5, ld3.coordinate1);
                Assert.AreEqual(0, ld3.coordinate2);
                Assert.AreEqual(false, ld3.isOperator1X);
                Assert.AreEqual(-1, ld3.operator1);
                Assert.AreEqual(1, ld3.operator2);
            }
        }

        [TestFixture]
        public class CharParametersTester
        {
            [Test]
            public void TestCase()
            {
                // A multi-character symbol is rejected. A single character is returned unchanged,
                // and 103 is the character code of 'g'.
                Assert.AreEqual(ErrorMessages.symbolNotOneCharacter, GetErrorMessage("bdbsdbdsbf"));
                Assert.AreEqual(103, GetValue("g"));
            }

            string GetErrorMessage(string input)
            {
                // This sentinel is returned when the constructor accepts the input, so a missing
                // exception appears as a mismatch against the expected error message.
                string errorMessage = "no exception";
                try
                {
                    CharParameters cp = new CharParameters(new string[] { input });
                }
                catch (WrongCommandException wce)
                {
                    errorMessage = wce.msg;
                }

                return errorMessage;
            }

            char GetValue(string input)
            {
                return new CharParameters(new string[] { input }).GetFirstParameter();
            }
        }

        [TestFixture]
        public class IntParametersTester
        {
            [Test]
            public void TestCase()
            {
                // Digits with a comma are a format error, not a list. A value past int.MaxValue
                // gets its own message, and a leading minus sign parses.
                Assert.AreEqual(ErrorMessages.wrongParameterFormat, GetErrorMessage("bdbsdbdsbf"));
                Assert.AreEqual(ErrorMessages.wrongParameterFormat, GetErrorMessage("3,15648968"));
                Assert.AreEqual(ErrorMessages.numberTooLarge, GetErrorMessage(int.MaxValue.ToString() + "99"));
                Assert.AreEqual(123456, GetValue("123456"));
                Assert.AreEqual(-123456, GetValue("-123456"));
            }

            string GetErrorMessage(string input)
            {
                string errorMessage = "no exception";
                try
                {
                    IntParameters ip = new IntParameters(new string[] { input });
                }
                catch (WrongCommandException wce)
                {
                    errorMessage = wce.msg;
                }

                return errorMessage;
            }

            int GetValue(string input)
            {
                // The indexer returns parsed values by position, so the single input is at index
                // 0.
                return new IntParameters(new string[] { input })[0];
            }
        }

        [TestFixture]
        public class CoordinateParametersTester
        {
            [Test]
            public void TestCase()
            {
                // Inputs are built with the current culture's decimal separator, so the
                // expectations hold under any locale.
                string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                Assert.AreEqual(ErrorMessages.wrongParameterFormat, GetErrorMessage("bdbsdbdsbf"));
                // A well-formed negative value is reported as out of range rather than as a format
                // error. A leading separator with no integer digit still parses, to 0.55.
                Assert.AreEqual(ErrorMessages.coordinateNotInRange, GetErrorMessage("-5" + separator + "5"));
                Assert.AreEqual(0.45, GetValue("0" + separator + "45"));
                Assert.AreEqual(0.55, GetValue(separator + "55"));
            }

            string GetErrorMessage(string input)
            {
                string errorMessage = "no exception";
                try
                {
                    CoordinateParameters cp = new CoordinateParameters(new string[] { input });
                }
                catch (WrongCommandException wce)
                {
                    errorMessage = wce.msg;
                }

                return errorMessage;
            }

            double GetValue(string input)
            {
                return new CoordinateParameters(new string[] { input })[0];
            }
        }

        [TestFixture]
        public class ConsoleColorParametersTester
        {
            [Test]
            public void TestCase()
            {
                // A number that names no ConsoleColor member fails with its own message. 1 maps to
                // the enum member with that value, DarkBlue.
                Assert.AreEqual(ErrorMessages.wrongParameterFormat, GetErrorMessage("bdbsdbdsbf"));
                Assert.AreEqual(ErrorMessages.notAConsoleColor, GetErrorMessage("4654651"));
                Assert.AreEqual(ConsoleColor.DarkBlue, GetValue("1"));
            }

            string GetErrorMessage(string input)
            {
                string errorMessage = "no exception";
                try
                {
                    ConsoleColorParameters ccp = new ConsoleColorParameters(new string[] { input });
                }
                catch (WrongCommandException wce)
                {
                    errorMessage = wce.msg;
                }

                return errorMessage;
            }

            ConsoleColor GetValue(string input)
            {
                return new ConsoleColorParameters(new string[] { input })[0];
            }
        }
    }
}
