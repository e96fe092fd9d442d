using System.Reflection;
using Xunit;

namespace RM645HC.Tests
{
    public class StartTests
    {
        private static readonly Assembly Program = typeof(RM645HC.Program).Assembly;

        [Fact]
        public void Program_Carries_The_Attributes_Its_Start_Reads_And_Starts_At_Program_Main()
        {
            // ucl_serialcomm and Class_GARRETRA read these three at start; the CSV files carry
            // the title and the loaders compare it.
            Assert.Equal("RM645HC", Program.GetCustomAttribute<AssemblyTitleAttribute>().Title);
            Assert.False(string.IsNullOrEmpty(Program.GetCustomAttribute<AssemblyProductAttribute>().Product));
            Assert.NotNull(Program.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description);

            Assert.Equal("RM645HC.Program", Program.EntryPoint.DeclaringType.FullName);
            Assert.Equal("Main", Program.EntryPoint.Name);
        }
    }
}
