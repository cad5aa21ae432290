/*
 * Three resource kinds: work, material and cost.
 */
namespace Velvario.Graph.Mpp.Models
{
    public enum ResourceTypes {
        Work,
        Material,
        Cost,
    }
}
