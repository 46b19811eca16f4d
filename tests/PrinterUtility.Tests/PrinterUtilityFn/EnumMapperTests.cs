/*
 * Round-trip tests of the enum mappers that turn printer models, emulations and interface types
 * into text and back. They also check that driver names map back to models, that port names are
 * read as interface types, and which exceptions unknown text raises. Text can differ from the enum
 * name: TSP650_Cutter maps to "TSP654".
 */
using System;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using Xunit;

namespace PrinterUtility.Tests.PrinterUtilityFn
{
    public class EnumMapperTests
    {
        [Theory]
        [InlineData(PrinterModel.TSP650_Cutter, "TSP654")]
        [InlineData(PrinterModel.FT90Series, "FT90Series")]
        public void PrinterModel_GoesToTextAndBack(PrinterModel model, string text)
        {
            Assert.Equal(text, PrinterModelEnumMapper.MapValue(model));
            Assert.Equal(model, PrinterModelEnumMapper.MapValue(text));
            Assert.Contains(text, PrinterModelEnumMapper.Values);
            // Model to driver name and back to the same model.
            Assert.Equal(model, PrinterModelEnumMapper.MapDriver(PrinterModelEnumMapper.MapDriver(model)));
        }

        [Fact]
        public void PrinterEmulation_GoesToTextAndBack()
        {
            // Each of these five emulations must map to text listed in Values and back.
            foreach (PrinterEmulation emulation in new[] { PrinterEmulation.StarLineMode, PrinterEmulation.StarPageMode, PrinterEmulation.ESCPOS, PrinterEmulation.IminPrinter, PrinterEmulation.Zebra })
            {
                string text = PrinterEmulationEnumMapper.MapValue(emulation);
                Assert.Contains(text, PrinterEmulationEnumMapper.Values);
                Assert.Equal(emulation, PrinterEmulationEnumMapper.MapValue(text));
            }
        }

        [Fact]
        public void InterfaceType_GoesToTextAndBack()
        {
            Assert.Equal("Ethernet", InterfaceTypeEnumMapper.MapDisplayValue(InterfaceType.Ethernet));
            Assert.Equal(InterfaceType.Ethernet, InterfaceTypeEnumMapper.MapValue("Ethernet"));
            // Round trip through MapValue alone; the display text from MapDisplayValue is checked
            // separately above.
            Assert.Equal(InterfaceType.Serial, InterfaceTypeEnumMapper.MapValue(InterfaceTypeEnumMapper.MapValue(InterfaceType.Serial)));
            // A port name is read by its form: LPT1 is Parallel, a TCP: prefix is Ethernet.
            Assert.Equal(InterfaceType.Parallel, InterfaceTypeEnumMapper.IOPortNameInterpreter("LPT1"));
            Assert.Equal(InterfaceType.Ethernet, InterfaceTypeEnumMapper.IOPortNameInterpreter("TCP:127.0.0.1"));
        }

        [Fact]
        public void UnknownText_Throws()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => PrinterModelEnumMapper.MapValue("NoSuchModel"));
            Assert.Throws<ArgumentOutOfRangeException>(() => PrinterModelEnumMapper.MapDriver("No Such Driver"));
            // Assert.Throws needs the exact type, so the emulation mapper must throw
            // ArgumentException itself, not a subclass such as ArgumentOutOfRangeException.
            Assert.Throws<ArgumentException>(() => PrinterEmulationEnumMapper.MapValue("No Such Mode"));
        }
    }
}
