using LibraryVMV.Classes;
using Xunit;

namespace Sytatia.Tests
{
    [Collection("Program")]
    public class MainWindowTests
    {
        readonly ProgramFixture program;

        public MainWindowTests(ProgramFixture program)
        {
            this.program = program;
        }

        [Fact]
        public void StartsAndSearchesForThePanel()
        {
            Assert.True(program.MenuAndBlocksShown);
            Assert.Equal("Поиск прибора", program.IndicatorWithoutPanel);
        }

        [Fact]
        public void ConnectsEntersProgrammingAndReadsTheConfiguration()
        {
            Assert.Equal("Прибор подключен", program.OnUi(() => program.Control<System.Windows.Forms.Label>("labIndicatorConnect").Text));
            Assert.Contains("00-01-A2-3C", program.OnUi(() => program.Control<System.Windows.Forms.Label>("labInfoIdentificator").Text));
            Assert.Equal("Версия прошивки: 1.3", program.OnUi(() => program.Control<System.Windows.Forms.Label>("labInfoSoftWare").Text));
            Assert.True(program.Panel.ModeProgramming);
            Assert.True(StaticData.isReadConfig);
            Assert.Equal(enSourceConfig.Pribor, StaticData.Pribor.sourceConfig);
        }
    }
}
