/*
 * A name and a value, added straight to a ComboBox: the box shows the name.
 */
namespace LibraryVMV.Classes
{
    public class NV<T>
    {
        public string Name { get; set; }
        public T Value { get; set; }

        public NV(string name, T value)
        {
            Name = name;
            Value = value;
        }

        public NV(string name, T value, int number) : this(name, value)
        {
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
