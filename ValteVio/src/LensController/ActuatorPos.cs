namespace ValteVio.LensController
{
    /// <summary>
    /// Asks for a lens actuator position in mm, starting from the position shown by the
    /// calibration window: the same entry as InputDistance, under its own label. On OK the entry
    /// is in inPositionVal; on Cancel it keeps the starting value.
    /// </summary>
    public class ActuatorPos : InputDistance
    {
        public ActuatorPos(double Position)
            : base(Position)
        {
            label1.Text = "Actuator(mm)";
            Name = "ActuatorPos";
            Text = "Actuator Position";
        }

        public double inPositionVal
        {
            get { return inDistance; }
        }
    }
}
