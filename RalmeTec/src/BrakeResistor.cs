namespace RalmeTec
{
    /// <summary>
    /// A braking resistor of table DCPBRAKERESISTOR; the combo box shows its language text.
    /// </summary>
    public class BrakeResistor
    {
        public int ID;
        public string Text;
        public int Resistor;
        public int Power;

        public BrakeResistor(int id, string text, int resistor, int power)
        {
            ID = id;
            Text = text;
            Resistor = resistor;
            Power = power;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
