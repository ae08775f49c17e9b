/*
 * Derives from an AbsoluteCoordinates the start point and step signs for walking a line, expressed
 * along a major and a minor axis instead of x and y. The major axis is y when the line is steep
 * and x otherwise. Both helpers read only the coordinates, so their order in the constructor does
 * not matter.
 */
namespace ConsoleDrawing
{
    namespace Buffering
    {
        public class LineDirection
        {
            /// <summary>
            /// Steps of +1 or -1 on the major and minor axis. Both are +1 unless the line is
            /// growing; then the minor step is -1 for shallow lines and the major step is -1 for
            /// steep ones.
            /// </summary>
            public int operator1;
            public int operator2;
            /// <summary>
            /// True when x is the major axis, that is, when the line is not steep.
            /// </summary>
            public bool isOperator1X;
            /// <summary>
            /// Start position on the major axis and the minor axis, respectively.
            /// </summary>
            public int coordinate1;
            public int coordinate2;

            public LineDirection(AbsoluteCoordinates absoluteCoordinates)
            {
                SetStartCoordinates(absoluteCoordinates);
                SetOperators(absoluteCoordinates);
            }

            private void SetStartCoordinates(AbsoluteCoordinates absoluteCoordinates)
            {
                if (absoluteCoordinates.isSteep)
                {
                    coordinate1 = absoluteCoordinates.startY;
                    coordinate2 = absoluteCoordinates.startX;
                }
                else
                {
                    coordinate1 = absoluteCoordinates.startX;
                    coordinate2 = absoluteCoordinates.startY;
                }
            }

            private void SetOperators(AbsoluteCoordinates absoluteCoordinates)
            {
                isOperator1X = !absoluteCoordinates.isSteep;

                if (absoluteCoordinates.isGrowing)
                {
                    if (absoluteCoordinates.isSteep)
                    {
                        operator1 = -1;
                        operator2 = 1;
                    }
                    else
                    {
                        operator1 = 1;
                        operator2 = -1;
                    }
                }
                else
                {
                    operator1 = 1;
                    operator2 = 1;
                }
            }
        }
    }
}
