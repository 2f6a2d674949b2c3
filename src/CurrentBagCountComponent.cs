/*
 * Shots left in a tank's bag; zero or below starts reloading.
 */
using Entitas;
[Game]
public class CurrentBagCountComponent : IComponent
{
    public int value;
}
