/*
 * Empty plain class with no members; it implements no interface.
 */
using Entitas;

public class InputComponent
{

}
