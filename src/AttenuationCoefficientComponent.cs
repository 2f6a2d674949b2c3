/*
 * Game-context component carrying one float attenuation coefficient.
 */
using Entitas;
[Game]
public class AttenuationCoefficientComponent : IComponent
{
    public float attenuationCoefficient;
}
