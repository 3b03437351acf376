/*
 * Checks by reflection that each static non-public property of Resources, other than
 * ResourceManager and Culture, returns a value of exactly its declared type.
 */
using System.Linq;
using System.Reflection;
using AutoUpdate.Properties;
using Xunit;

namespace AutoUpdate.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void EveryNamedResourceLoadsWithItsDeclaredType()
        {
            var resources = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(property => property.Name != nameof(Resources.ResourceManager) && property.Name != nameof(Resources.Culture))
                .ToList();

            // Adding or removing a resource changes this count of 29 and fails the test until the
            // number is updated.
            Assert.Equal(29, resources.Count);
            foreach (var property in resources)
                Assert.IsType(property.PropertyType, property.GetValue(null));
        }
    }
}
