/*
 * Sorts xUnit's test collections, and the test cases inside each, by display name. The two
 * assembly attributes make this type the orderer for both throughout the PayrollDAL.Tests
 * assembly.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestCollectionOrderer("Evrenia.PayrollDAL.Tests.ByName", "PayrollDAL.Tests")]
[assembly: TestCaseOrderer("Evrenia.PayrollDAL.Tests.ByName", "PayrollDAL.Tests")]

namespace Evrenia.PayrollDAL.Tests
{
    // The test classes share one database: they run in the same order wherever the clone stands.
    public class ByName : ITestCollectionOrderer, ITestCaseOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> TestCollections)
        {
            // Ordinal comparison goes by character code, so an uppercase name such as "Z" sorts
            // before a lowercase "a".
            return TestCollections.OrderBy(TestCollection => TestCollection.DisplayName, System.StringComparer.Ordinal);
        }

        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> TestCases) where T : ITestCase
        {
            return TestCases.OrderBy(TestCase => TestCase.DisplayName, System.StringComparer.Ordinal);
        }
    }
}
