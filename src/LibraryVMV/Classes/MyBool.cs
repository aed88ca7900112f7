/*
 * A flag that can be shared by reference (the load flags of the lists).
 */
namespace LibraryVMV.Classes
{
    public class MyBool
    {
        public bool flag;
    }
}
