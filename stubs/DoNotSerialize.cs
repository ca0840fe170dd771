// Stand-in for the save-game serializer's attribute that leaves a field out of saved games.
using System;

[AttributeUsage(AttributeTargets.Field)]
public class DoNotSerialize : Attribute {
}
