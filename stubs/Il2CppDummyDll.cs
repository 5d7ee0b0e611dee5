// Stand-in for the Il2Cpp dump's attributes, which only record where a member stood in the built game.
using System;

namespace Il2CppDummyDll
{
    public class FieldOffsetAttribute : Attribute
    {
        public string Offset;
    }

    public class AddressAttribute : Attribute
    {
        public string RVA;
        public string Offset;
        public string VA;
    }
}
