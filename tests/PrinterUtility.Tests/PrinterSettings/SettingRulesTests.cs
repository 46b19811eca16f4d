/*
 * Tests the settings model with no UI. The cases cover how an option splits a mask into bits to
 * set and bits to clear, matching by id, the options a setting's mask yields, which traits enable
 * which region, lookup of a setting by group and mask, and the per-emulation tables of supported
 * settings. Connection is the test class from PrinterSettingsTests in this namespace, so a new one
 * defaults to Ethernet on TCP:127.0.0.1.
 */
using System.Linq;
using RaldaNia.PrinterUtility.PrinterSettingsFn;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using Xunit;

namespace PrinterUtility.Tests.PrinterSettings
{
    public class SettingRulesTests
    {
        [Theory]
        [InlineData(0x0500, 0x0700, 0x0500, 0x0200)]
        [InlineData(0x0000, 0x000F, 0x0000, 0x000F)]
        [InlineData(0xFFFF, 0x0010, 0x0010, 0x0000)]
        public void AnOptionSetsItsBitsAndClearsTheRestOfTheMask(int id, int mask, int positive, int negative)
        {
            // Positive is id AND mask, negative is mask AND NOT id. For 0x0500 and 0x0700 that
            // gives 0x0500 and 0x0200; an id of 0xFFFF reports nothing outside mask 0x0010.
            IOption option = new Option("x", (ushort)id);
            Assert.Equal(positive, option.GetPositiveBits((ushort)mask));
            Assert.Equal(negative, option.GetNegativeBits((ushort)mask));
        }

        [Fact]
        public void AnOptionMatchesEitherId()
        {
            // An option built with two ids matches either one.
            IOption option = new Option("x", 1, 2);
            Assert.True(option.IsIdMatchFor(1) && option.IsIdMatchFor(2));
            Assert.False(option.IsIdMatchFor(3));
        }

        [Theory]
        [InlineData(0x0500, new[] { 0x0000, 0x0100, 0x0400, 0x0500 })]
        [InlineData(0x0010, new[] { 0x0000, 0x0010 })]
        public void ASettingOffersTheValuesItsMaskAllows(int mask, int[] ids)
        {
            // The arguments to SettingBaseInfo are group, mask and title. The factory offers one
            // option per combination of mask bits in ascending order: 0x0500 has bits 8 and 10,
            // giving 0x0000, 0x0100, 0x0400 and 0x0500.
            ISetting setting = new SelectableSettingFactory(new Connection()).New_Setting(new SettingBaseInfo(2, mask, "t"));
            Assert.Equal(ids.Length, setting.Options.Length);
            // Zip stops at the shorter sequence, so the length check above is what makes this
            // compare every option, order included.
            Assert.All(ids.Zip(setting.Options, (id, o) => o.IsIdMatchFor((ushort)id)), Assert.True);
        }

        [Theory]
        [InlineData(3, 0, true)]   // DependRegionSbcsEnableTraits
        [InlineData(3, 1, false)]
        [InlineData(4, 0, false)]  // DependRegionDbcsEnableTraits
        [InlineData(4, 1, true)]
        [InlineData(2, 1, true)]   // JpOnlySupportTraits
        public void TraitsEnableOneRegion(int preset, int region, bool enabled)   // region: 0 Sbcs, 1 Dbcs
        {
            // Index in this array is the preset number in the data rows; the first two presets are
            // not exercised.
            ITraits[] presets = { Traits.StandardTraits, Traits.RegionSettingTraits, Traits.JpOnlySupportTraits, Traits.DependRegionSbcsEnableTraits, Traits.DependRegionDbcsEnableTraits };
            Assert.Equal(enabled, presets[preset].Enable((Region)region));
        }

        [Fact]
        public void SettingDataFindsTheSettingOfGroupAndMask()
        {
            SelectableSettingFactory factory = new SelectableSettingFactory(new Connection());
            ISettingData data = new SettingData();
            data.Settings.Add(factory.New_Setting(new SettingBaseInfo(1, 0x0010, "a")));
            data.Settings.Add(factory.New_Setting(new SettingBaseInfo(2, 0x0010, "b")));

            // The lookup ignores the title: a different title still finds "b", while a different
            // mask in the same group finds nothing.
            Assert.Equal("b", data.Find(new SettingBaseInfo(2, 0x0010, "other title")).Title);
            Assert.Null(data.Find(new SettingBaseInfo(2, 0x0020, "b")));
        }

        [Theory]
        [InlineData(PrinterEmulation.StarLineMode, InterfaceType.Ethernet, 36)]
        [InlineData(PrinterEmulation.StarLineMode, InterfaceType.Parallel, 37)]
        [InlineData(PrinterEmulation.StarPageMode, InterfaceType.Ethernet, 29)]
        [InlineData(PrinterEmulation.ESCPOS, InterfaceType.Ethernet, 25)]
        [InlineData(PrinterEmulation.ESCPOS, InterfaceType.Parallel, 26)]
        [InlineData(PrinterEmulation.NONE, InterfaceType.Ethernet, 0)]
        public void TheTableListsTheEmulationsSettings(PrinterEmulation emulation, InterfaceType interfaceType, int count)
        {
            Connection connection = new Connection { PrinterModel = PrinterModel.RP80, PrinterEmulation = emulation, InterfaceType = interfaceType };
            // The table for an RP80: Parallel adds one setting in both Star line mode and ESC/POS,
            // and NONE lists none.
            var table = Factory.I.New_SupportEnvironmentFactory(connection).SupportedSettings;

            Assert.Equal(count, table.Count);
            // Within a group, the sum of the masks equals their OR only if no two masks share a
            // bit. For example, 0x0F plus 0x10 gives 0x1F either way, but 0x0F plus 0x08 gives
            // 0x17 against 0x0F and fails.
            Assert.All(table.GroupBy(info => info.Group), group => Assert.Equal(group.Sum(info => info.Mask), group.Aggregate(0, (bits, info) => bits | info.Mask)));
        }
    }
}
