/*
 * Builds the fading application's table of named hardware registers, and of named bit ranges
 * inside them, once, behind a lazily created shared instance. GetInstance creates the object on
 * its first call. The private constructor then runs MakeNewRegisterMap, CreateRegisterMap and
 * SetImages in that order. CreateRegisterMap adds each register with AddRegisterEntry and keeps
 * the returned Register in tempReg. It passes that same object to the AddBitfieldEntry calls that
 * follow, so each bitfield belongs to the register added just before it. Entries fall into
 * interrupt and status words, link training, version and gain words, Feldspar words, marker and
 * pulse timing, fader control and diagnostics.
 */
namespace Agilent.SS.Application.FadingApp
{
    using System;
    using Agilent.SignalSolution.Platform.Hardware;
    using Agilent.SignalSolution.Platform.DeviceDrivers;

    /// <summary>
    /// Derives from RegisterMapper and does all of its work in the constructor; no method here adds
    /// entries after construction. The constructor is private, so GetInstance is the only way
    /// callers obtain an object.
    /// </summary>
    public class FadingAppRegisterMapper : RegisterMapper
    {
        /// <summary>
        /// Holds the one shared instance. It stays null until the first GetInstance call, and
        /// nothing in this class resets it afterwards, so the map is built at most once.
        /// </summary>
        static FadingAppRegisterMapper m_rtRegisterMapper;

        /// <summary>
        /// Returns the shared mapper, creating it on the first call. That first call pays for
        /// building every register and bitfield entry. Each later call only tests the field and
        /// returns the same object, so every caller sees one map and shares whatever state the base
        /// class keeps on it.
        /// </summary>
        public static FadingAppRegisterMapper GetInstance()
        {
            if (m_rtRegisterMapper == null)
            {
                m_rtRegisterMapper = new FadingAppRegisterMapper();
            }
            return m_rtRegisterMapper;
        }

        /// <summary>
        /// The new object is stored in the static field only after this constructor returns, so
        /// GetInstance hands out a map whose entries have all been added. The steps run in a fixed
        /// order: the map is made, then filled in one pass, then given the image file names.
        /// </summary>
        private FadingAppRegisterMapper() : base()
        {
            // The argument 12 is passed to the base class unchanged; this class uses the value
            // nowhere else.
            MakeNewRegisterMap(12);
            // Every AddRegisterEntry and AddBitfieldEntry call happens inside this one call, after
            // MakeNewRegisterMap has returned and before SetImages runs.
            CreateRegisterMap();

            // The two file names are fixed strings in this array. Nothing else in this class
            // refers to them, so renaming a file means changing it here.
            SetImages(new string[] {"fading_sx1.bit", "fading_sx2.bit"});
        }

        /// <summary>
        /// Adds every entry in one straight-line pass with no branches, so the map's contents never
        /// depend on input or hardware state. AddRegisterEntry takes a name, a wrapped Register and
        /// a bit span given high bit first, then low bit. AddBitfieldEntry takes a dotted name, the
        /// parent Register and a span in the same high-then-low order. The first entry, LoadFPGA1,
        /// uses the one-argument Register constructor at address 0x0000 with span 7..0, eight bits.
        /// </summary>
        private void CreateRegisterMap()
        {
            //Device Driver Registers
            Register tempReg;
 
            #region Register-level Mapping
            //Register Name, address, size
	        tempReg = AddRegisterEntry("LoadFPGA1",      new BBSXRegister(new Register (0x0000), null, 0), 7, 0);
            // INT_STATUS, INT_ENABLE, INT_CLEAR and STATUS share one layout of 18 fields. Together
            // the fields cover bits 22 down to 0 with no gap, and bits 31..23 have no named field.
            // Most fields are one bit wide. SERDES_RX_STATUS spans 12..10 (three bits, 0..7),
            // FELD_UNLOCK spans 4..3 (two bits, 0..3) and QDRII_CAL_DONE spans 2..0 (three bits).
            // INT_STATUS and STATUS are read-only and use the four-argument Register constructor,
            // which takes no component type.
            tempReg = AddRegisterEntry("INT_STATUS",     new BBSXRegister(new Register (0x0001, 32, RegisterProtection.ReadOnly, 2), null, 0), 31, 0);
            AddBitfieldEntry("INT_STATUS.FELDSPAR_SAT",                 tempReg, 22, 22);
            AddBitfieldEntry("INT_STATUS.GAIN_SAT",                     tempReg, 21, 21);
            AddBitfieldEntry("INT_STATUS.INTEGRATOR_SAT",               tempReg, 20, 20);
            AddBitfieldEntry("INT_STATUS.SYNC_DIAG",                    tempReg, 19, 19);
            AddBitfieldEntry("INT_STATUS.TS1_RX_UNDERRUN",              tempReg, 18, 18);
            AddBitfieldEntry("INT_STATUS.TS1_RX_FIFO_FULL",             tempReg, 17, 17);
            AddBitfieldEntry("INT_STATUS.TS1_RX_FIFO_AF",               tempReg, 16, 16);
            AddBitfieldEntry("INT_STATUS.BANK",                         tempReg, 15, 15);
            AddBitfieldEntry("INT_STATUS.FIR_PRIMED",                   tempReg, 14, 14);
            AddBitfieldEntry("INT_STATUS.INITIALIZATION_DONE",          tempReg, 13, 13);
            // This is a three-bit field. A raw INT_STATUS of 0x1C00 has bits 12, 11 and 10 set, so
            // SERDES_RX_STATUS reads as 7.
            AddBitfieldEntry("INT_STATUS.SERDES_RX_STATUS",             tempReg, 12, 10);
            AddBitfieldEntry("INT_STATUS.FELD_CLK_PHASE",               tempReg, 9, 9);
            AddBitfieldEntry("INT_STATUS.FELD_CLK_ALIGNED",             tempReg, 8, 8);
            AddBitfieldEntry("INT_STATUS.CTRL_FELD_DUMP_DONE",          tempReg, 7, 7);
            AddBitfieldEntry("INT_STATUS.CTRL_FELD_FIFO_FULL",          tempReg, 6, 6);
            AddBitfieldEntry("INT_STATUS.FELD_MARKER_FIFO_FULL",        tempReg, 5, 5);
            // Bits 4 and 3 are read together. A raw value of 0x18 yields FELD_UNLOCK = 3, and 0x08
            // yields 1.
            AddBitfieldEntry("INT_STATUS.FELD_UNLOCK",                  tempReg, 4, 3);
            // This field takes the lowest three bits, so a raw value of 0x5 gives QDRII_CAL_DONE =
            // 5.
            AddBitfieldEntry("INT_STATUS.QDRII_CAL_DONE",               tempReg, 2, 0);

            // Read-write, built with the six-argument constructor (RegisterSet, final argument 0),
            // unlike INT_STATUS. Its field names and spans repeat INT_STATUS one for one, so an
            // enable bit sits at the same position as the status bit of the same name; GAIN_SAT,
            // for example, is bit 21 in both.
            tempReg = AddRegisterEntry("INT_ENABLE",     new BBSXRegister(new Register (0x0002, 32, RegisterProtection.ReadWrite, 2,
                                                                            BoardComponentType.RegisterSet, 0), null, 0), 31, 0);
            AddBitfieldEntry("INT_ENABLE.FELDSPAR_SAT",                 tempReg, 22, 22);
            AddBitfieldEntry("INT_ENABLE.GAIN_SAT",                     tempReg, 21, 21);
            AddBitfieldEntry("INT_ENABLE.INTEGRATOR_SAT",               tempReg, 20, 20);
            AddBitfieldEntry("INT_ENABLE.SYNC_DIAG",                    tempReg, 19, 19);
            AddBitfieldEntry("INT_ENABLE.TS1_RX_UNDERRUN",              tempReg, 18, 18);
            AddBitfieldEntry("INT_ENABLE.TS1_RX_FIFO_FULL",             tempReg, 17, 17);
            AddBitfieldEntry("INT_ENABLE.TS1_RX_FIFO_AF",               tempReg, 16, 16);
            AddBitfieldEntry("INT_ENABLE.BANK",                         tempReg, 15, 15);
            AddBitfieldEntry("INT_ENABLE.FIR_PRIMED",                   tempReg, 14, 14);
            AddBitfieldEntry("INT_ENABLE.INITIALIZATION_DONE",          tempReg, 13, 13);
            AddBitfieldEntry("INT_ENABLE.SERDES_RX_STATUS",             tempReg, 12, 10);
            AddBitfieldEntry("INT_ENABLE.FELD_CLK_PHASE",               tempReg, 9, 9);
            AddBitfieldEntry("INT_ENABLE.FELD_CLK_ALIGNED",             tempReg, 8, 8);
            AddBitfieldEntry("INT_ENABLE.CTRL_FELD_DUMP_DONE",          tempReg, 7, 7);
            AddBitfieldEntry("INT_ENABLE.CTRL_FELD_FIFO_FULL",          tempReg, 6, 6);
            AddBitfieldEntry("INT_ENABLE.FELD_MARKER_FIFO_FULL",        tempReg, 5, 5);
            AddBitfieldEntry("INT_ENABLE.FELD_UNLOCK",                  tempReg, 4, 3);
            AddBitfieldEntry("INT_ENABLE.QDRII_CAL_DONE",               tempReg, 2, 0);

            // Same layout again, at 0x0003. Each of the four lists is written out separately, so a
            // span changed in one register stays unchanged in the other three.
            tempReg = AddRegisterEntry("INT_CLEAR",      new BBSXRegister(new Register (0x0003, 32, RegisterProtection.ReadWrite, 2,
                                                                            BoardComponentType.RegisterSet, 0), null, 0), 31, 0);
            AddBitfieldEntry("INT_CLEAR.FELDSPAR_SAT",              tempReg, 22, 22);
            AddBitfieldEntry("INT_CLEAR.GAIN_SAT",                  tempReg, 21, 21);
            AddBitfieldEntry("INT_CLEAR.INTEGRATOR_SAT",            tempReg, 20, 20);
            AddBitfieldEntry("INT_CLEAR.SYNC_DIAG",                 tempReg, 19, 19);
            AddBitfieldEntry("INT_CLEAR.TS1_RX_UNDERRUN",           tempReg, 18, 18);
            AddBitfieldEntry("INT_CLEAR.TS1_RX_FIFO_FULL",          tempReg, 17, 17);
            AddBitfieldEntry("INT_CLEAR.TS1_RX_FIFO_AF",            tempReg, 16, 16);
            AddBitfieldEntry("INT_CLEAR.BANK",                      tempReg, 15, 15);
            AddBitfieldEntry("INT_CLEAR.FIR_PRIMED",                tempReg, 14, 14);
            AddBitfieldEntry("INT_CLEAR.INITIALIZATION_DONE",       tempReg, 13, 13);
            AddBitfieldEntry("INT_CLEAR.SERDES_RX_STATUS",          tempReg, 12, 10);
            AddBitfieldEntry("INT_CLEAR.FELD_CLK_PHASE",            tempReg, 9, 9);
            AddBitfieldEntry("INT_CLEAR.FELD_CLK_ALIGNED",          tempReg, 8, 8);
            AddBitfieldEntry("INT_CLEAR.CTRL_FELD_DUMP_DONE",       tempReg, 7, 7);
            AddBitfieldEntry("INT_CLEAR.CTRL_FELD_FIFO_FULL",       tempReg, 6, 6);
            AddBitfieldEntry("INT_CLEAR.FELD_MARKER_FIFO_FULL",     tempReg, 5, 5);
            AddBitfieldEntry("INT_CLEAR.FELD_UNLOCK",               tempReg, 4, 3);
            AddBitfieldEntry("INT_CLEAR.QDRII_CAL_DONE",            tempReg, 2, 0);

            // Read-only like INT_STATUS and laid out identically, at the next address, 0x0004.
            tempReg = AddRegisterEntry("STATUS",         new BBSXRegister(new Register (0x0004, 32, RegisterProtection.ReadOnly, 2), null, 0), 31, 0);
            AddBitfieldEntry("STATUS.FELDSPAR_SAT",                 tempReg, 22, 22);
            AddBitfieldEntry("STATUS.GAIN_SAT",                     tempReg, 21, 21);
            AddBitfieldEntry("STATUS.INTEGRATOR_SAT",               tempReg, 20, 20);
            AddBitfieldEntry("STATUS.SYNC_DIAG",                    tempReg, 19, 19);
            AddBitfieldEntry("STATUS.TS1_RX_UNDERRUN",              tempReg, 18, 18);
            AddBitfieldEntry("STATUS.TS1_RX_FIFO_FULL",             tempReg, 17, 17);
            AddBitfieldEntry("STATUS.TS1_RX_FIFO_AF",               tempReg, 16, 16);
            AddBitfieldEntry("STATUS.BANK",                         tempReg, 15, 15);
            AddBitfieldEntry("STATUS.FIR_PRIMED",                   tempReg, 14, 14);
            AddBitfieldEntry("STATUS.INITIALIZATION_DONE",          tempReg, 13, 13);
            AddBitfieldEntry("STATUS.SERDES_RX_STATUS",             tempReg, 12, 10);
            AddBitfieldEntry("STATUS.FELD_CLK_PHASE",               tempReg, 9, 9);
            AddBitfieldEntry("STATUS.FELD_CLK_ALIGNED",             tempReg, 8, 8);
            AddBitfieldEntry("STATUS.CTRL_FELD_DUMP_DONE",          tempReg, 7, 7);
            AddBitfieldEntry("STATUS.CTRL_FELD_FIFO_FULL",          tempReg, 6, 6);
            AddBitfieldEntry("STATUS.FELD_MARKER_FIFO_FULL",        tempReg, 5, 5);
            AddBitfieldEntry("STATUS.FELD_UNLOCK",                  tempReg, 4, 3);
            AddBitfieldEntry("STATUS.QDRII_CAL_DONE",               tempReg, 2, 0);

            // Holds two delay fields. FELD_DELAY_IN spans 17..8 (ten bits, 0..1023) and
            // FELD_DELAY_OUT spans 7..0 (eight bits, 0..255). A raw value of 0xA05 reads as IN =
            // 0x0A = 10 and OUT = 0x05 = 5. Bits 31..18 are unnamed.
            tempReg = AddRegisterEntry("FELD_MRK_DELAY", new BBSXRegister(new Register (0x0005, 32, RegisterProtection.ReadWrite, 2,
                                                                            BoardComponentType.RegisterSet, 0), null, 0), 31, 0);
            AddBitfieldEntry("FELD_MRK_DELAY.FELD_DELAY_IN",     tempReg, 17, 8);
            AddBitfieldEntry("FELD_MRK_DELAY.FELD_DELAY_OUT",     tempReg, 7, 0);

            // Fields are listed from bit 31 down, and bits 7, 3 and 2 have no name.
            // FELD_MRK_DNSAMP is ten bits (25..16). FELD_CTRL_WR_SEL and DLY_ADJUST_SEL are two
            // bits each (13..12 and 6..5). Every other field is a single bit. Writing 10 into
            // FELD_MRK_DNSAMP puts 10 << 16 = 0xA0000 into the word.
            tempReg = AddRegisterEntry("GASKET_CTRL",    new BBSXRegister(new Register (0x0006, 32, RegisterProtection.ReadWrite, 2,
                                                                            BoardComponentType.RegisterSet, 0), null, 0), 31, 0);
            AddBitfieldEntry("GASKET_CTRL.FELD_CTRL_SEQ_SW_TRIG",tempReg, 31, 31);
            AddBitfieldEntry("GASKET_CTRL.FELD_CTRL_SEQB_TRIG",  tempReg, 30, 30);
            AddBitfieldEntry("GASKET_CTRL.FELD_CTRL_SEQA_TRIG",  tempReg, 29, 29);
            AddBitfieldEntry("GASKET_CTRL.FELD_CTRL_SEQB_EN",    tempReg, 28, 28);
            AddBitfieldEntry("GASKET_CTRL.FELD_CTRL_SEQA_EN",    tempReg, 27, 27);
            AddBitfieldEntry("GASKET_CTRL.FELD_CTRL_SEQ_RST",    tempReg, 26, 26);
            AddBitfieldEntry("GASKET_CTRL.FELD_MRK_DNSAMP",      tempReg, 25, 16);
            AddBitfieldEntry("GASKET_CTRL.TSRX_ENABLE",          tempReg, 15, 15);
            AddBitfieldEntry("GASKET_CTRL.FELD_DATA_FIFO_RST",   tempReg, 14, 14);
            AddBitfieldEntry("GASKET_CTRL.FELD_CTRL_WR_SEL",     tempReg, 13, 12);
            AddBitfieldEntry("GASKET_CTRL.FELDSPAR_RST",         tempReg, 11, 11);
            AddBitfieldEntry("GASKET_CTRL.FELDSPAR_PRST",        tempReg, 10, 10);
            AddBitfieldEntry("GASKET_CTRL.FELD_CTRL_FIFO_RST",   tempReg, 9, 9);
            AddBitfieldEntry("GASKET_CTRL.FELD_CTRL_IGNORE_CRFD",tempReg, 8, 8);
            AddBitfieldEntry("GASKET_CTRL.DLY_ADJUST_SEL",       tempReg, 6, 5);
            AddBitfieldEntry("GASKET_CTRL.QDR_START_CAL",        tempReg, 4, 4);
            AddBitfieldEntry("GASKET_CTRL.DEC_DLY",              tempReg, 1, 1);
            AddBitfieldEntry("GASKET_CTRL.INC_DLY",              tempReg, 0, 0);
            
            // By its field names, the RX training pattern is split across two addresses: bits 31:0
            // live in this word at 0x0007 and bits 35:32 in bits 3..0 of BB_RX_TRAIN_H at 0x0008.
            // For a 36-bit pattern 0xA12345678, this word gets 0x12345678 and the high field gets
            // 0xA.
            tempReg = AddRegisterEntry("BB_RX_TRAIN_L",  new BBSXRegister(new Register (0x0007, 32, RegisterProtection.ReadWrite, 2,
                                                                            BoardComponentType.RegisterSet, 0), null, 0), 31, 0);
            AddBitfieldEntry("BB_RX_TRAIN_L.RX Training pattern(31:0)",  tempReg, 31, 0);

            // Takes the same address, 0x0007, as BB_RX_TRAIN_L, but as a separate read-only entry,
            // so the read and the write at that address go by different names. The same pairing
            // repeats at 0x0008.
            tempReg = AddRegisterEntry("BB_RX_DIAG_DATA_L",              new BBSXRegister(new Register (0x0007, 32, RegisterProtection.ReadOnly, 2), null, 0), 31, 0);
            AddBitfieldEntry("BB_RX_DIAG_DATA_L.BB_RX_DIAG_DATA(31:0)",  tempReg, 31, 0);

            // Besides the top four pattern bits (3..0), this word carries three single-bit
            // controls at bits 4, 5 and 6. Bits 31..7 have no name.
            tempReg = AddRegisterEntry("BB_RX_TRAIN_H",  new BBSXRegister(new Register (0x0008, 32, RegisterProtection.ReadWrite, 2,
                                                                            BoardComponentType.RegisterSet, 0), null, 0), 31, 0);
            AddBitfieldEntry("BB_RX_TRAIN_H.RX_DIAG",                   tempReg, 6, 6);
            AddBitfieldEntry("BB_RX_TRAIN_H.RX_RSTn",                   tempReg, 5, 5);
            AddBitfieldEntry("BB_RX_TRAIN_H.Use Bitslip",               tempReg, 4, 4);
            AddBitfieldEntry("BB_RX_TRAIN_H.RX Training pattern(35:32)",tempReg, 3, 0);

            tempReg = AddRegisterEntry("BB_RX_DIAG_DATA_H",              new BBSXRegister(new Register (0x0008, 32, RegisterProtection.ReadOnly, 2), null, 0), 31, 0);
            AddBitfieldEntry("BB_RX_DIAG_DATA_H.BB_RX_DIAG_DATA(35:32)", tempReg, 3, 0);

            // By its field names, the TX pattern is 44 bits: bits 31:0 here at 0x000a, and bits
            // 43:32 in the twelve-bit field 11..0 of BB_TX_TRAIN_H at 0x0009. Unlike the RX pair,
            // the high half sits at the lower address. A pattern 0xABC12345678 splits into
            // 0x12345678 here and 0xABC there.
            tempReg = AddRegisterEntry("BB_TX_TRAIN_L",  new BBSXRegister(new Register (0x000a, 32, RegisterProtection.ReadWrite, 2,
                                                                            BoardComponentType.RegisterSet, 0), null, 0), 31, 0);
            AddBitfieldEntry("BB_TX_TRAIN_L.TX Training pattern(31:0)",  tempReg, 31, 0);

            // Three flags sit at bits 12, 13 and 14, directly above the twelve-bit pattern field
            // whose top bit is 11.
            tempReg = AddRegisterEntry("BB_TX_TRAIN_H",  new BBSXRegister(new Register (0x0009, 32, RegisterProtection.ReadWrite, 2,
                                                                            BoardComponentType.RegisterSet, 0), null, 0), 31, 0);
            AddBitfieldEntry("BB_TX_TRAIN_H.Dynamic Training Pattern",  tempReg, 14, 14);
            AddBitfieldEntry("BB_TX_TRAIN_H.TX_RSTn",                   tempReg, 13, 13);
            AddBitfieldEntry("BB_TX_TRAIN_H.Enable Training Pattern",   tempReg, 12, 12);
            AddBitfieldEntry("BB_TX_TRAIN_H.TX Training pattern(43:32)",tempReg, 11, 0);
            #endregion

            #region FPGA/FELDSPAR Registers
            //Register Name, address, size

            #region Strm Registers
            Register StrmRegSpec = null;
            // Addresses here are written in decimal: 21 and 22 are 0x15 and 0x16. Both gain
            // entries use a span of 17..0, eighteen bits (0..262143), inside a 32-bit register.
            // They pass 0x4000 as the final constructor argument where the neighbouring entries
            // pass 0 or omit it.
            tempReg = AddRegisterEntry("GAIN_I", new BBSXRegister(new Register(21, 32, RegisterProtection.ReadWrite, 2, 
                                                                           BoardComponentType.RegisterSet, 0x4000), null, 0), 17, 0);

            tempReg = AddRegisterEntry("GAIN_Q", new BBSXRegister(new Register(22, 32, RegisterProtection.ReadWrite, 2,
                                                                           BoardComponentType.RegisterSet, 0x4000), null, 0), 17, 0);

            // Write-only at 0x001d, with the full 31..0 span and no bitfields.
            tempReg = AddRegisterEntry("SCRATCH_PAD", new BBSXRegister(new Register(0x001d, 32, RegisterProtection.WriteOnly, 2), null, 0), 31, 0);

            // Address 30 is 0x1e, right after SCRATCH_PAD. The five fields tile the whole word:
            // Rev_minor 3..0, Rev_major 11..4, Day 19..12, Month 23..20, Year 31..24. A raw value
            // of 0x0A51E321 reads as Year 0x0A, Month 0x5, Day 0x1E, Rev_major 0x32 and Rev_minor
            // 0x1.
            tempReg = AddRegisterEntry("SBX_TEMPLATE_VERSION", new BBSXRegister(new Register(30, 32, RegisterProtection.ReadOnly, 2), null, 0), 31, 0);
            AddBitfieldEntry("SBX_TEMPLATE_VERSION.Rev_minor", tempReg, 3,0);
            AddBitfieldEntry("SBX_TEMPLATE_VERSION.Rev_major", tempReg, 11,4);
            AddBitfieldEntry("SBX_TEMPLATE_VERSION.Day", tempReg, 19,12);
            AddBitfieldEntry("SBX_TEMPLATE_VERSION.Month", tempReg, 23,20);
            AddBitfieldEntry("SBX_TEMPLATE_VERSION.Year", tempReg, 31,24);


            // Address 31 is 0x1f. The spans match SBX_TEMPLATE_VERSION, so the same decoding
            // applies, but the two field lists are written separately and must be edited
            // separately.
            tempReg = AddRegisterEntry("VERSION", new BBSXRegister(new Register(31, 32, RegisterProtection.ReadOnly, 2), null, 0), 31, 0);
            AddBitfieldEntry("VERSION.Rev_minor", tempReg, 3, 0);
            AddBitfieldEntry("VERSION.Rev_major", tempReg, 11, 4);
            AddBitfieldEntry("VERSION.Day", tempReg, 19, 12);
            AddBitfieldEntry("VERSION.Month", tempReg, 23, 20);
            AddBitfieldEntry("VERSION.Year", tempReg, 31, 24);

            // Placed at 0xFFFF, the highest 16-bit address and far from every other entry. It is
            // read-write, with no bitfields.
            tempReg = AddRegisterEntry("NO_OP", new BBSXRegister(new Register(0xFFFF, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.RegisterSet, 0), null, 0), 31, 0);
            #endregion

            #region Feldspar Common Registers
            //Register Name, address, size
            //Common
            StrmRegSpec = new Register(0x80, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            // Each Feldspar entry from here on gets a freshly built Register in StrmRegSpec.
            // Rebinding that local leaves the object already given to the previous entry as it
            // was, so no two entries share a Register. Every entry in this region declares a span
            // of 23..0, twenty-four bits of a 32-bit register.
            tempReg = AddRegisterEntry("FELD_GATEA", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x81, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_GATEB", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x82, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_FILT1", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x83, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_FILT2", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x84, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.RegisterSet, 0);
            // This entry and the three after it (0x84 to 0x87) are the only common entries wrapped
            // in plain BBSXRegister rather than BBSXStrmPackedRegister. They also pass RegisterSet
            // instead of FieldspCorePll.
            tempReg = AddRegisterEntry("FELD_FMODE1", new BBSXRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x85, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.RegisterSet, 0);
            tempReg = AddRegisterEntry("FELD_FMODE2", new BBSXRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x86, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.RegisterSet, 0);
            tempReg = AddRegisterEntry("FELD_OFDM", new BBSXRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x87, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.RegisterSet, 0);
            tempReg = AddRegisterEntry("FELD_MODEA", new BBSXRegister(StrmRegSpec, null, 0), 23, 0);

            //ChA/Channel I
            StrmRegSpec = new Register(0x88, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            // Channel A takes 22 consecutive addresses, 0x88 to 0x9d. Each A entry has a B twin
            // 0x17 higher: FELD_MF1A at 0x88 pairs with FELD_MF1B at 0x9f, and FELD_DCI2A at 0x9d
            // pairs with FELD_DCI2B at 0xb4.
            tempReg = AddRegisterEntry("FELD_MF1A", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x89, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_FF1A", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x8a, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_CF1A", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x8b, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_DF1A", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x8c, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_MF2A", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x8d, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_FF2A", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x8e, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_CF2A", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x8f, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_DF2A", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x90, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_PNA", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x91, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_MTA", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x92, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_FTA", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x93, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_CTA", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x94, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_RTA", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x95, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_DTA", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x96, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_SQA", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x97, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_SIA", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x98, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_MAG0A", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x99, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_MAG1A", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x9a, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_DCQ1A", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x9b, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_DCI1A", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x9c, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_DCQ2A", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x9d, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_DCI2A", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            //ChB/Channel Q
            StrmRegSpec = new Register(0x9e, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            // Channel B opens with FELD_MODEB at 0x9e, 0x17 above FELD_MODEA at 0x87, and then
            // runs to 0xb4. Like FELD_MODEA it uses plain BBSXRegister, but with component type
            // FieldspCorePll instead of RegisterSet.
            tempReg = AddRegisterEntry("FELD_MODEB", new BBSXRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0x9f, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_MF1B", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xa0, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_FF1B", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xa1, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_CF1B", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xa2, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_DF1B", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xa3, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_MF2B", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);
            
            StrmRegSpec = new Register(0xa4, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_FF2B", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xa5, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_CF2B", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xa6, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_DF2B", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xa7, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_PNB", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xa8, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_MTB", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xa9, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_FTB", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xaa, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_CTB", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xab, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_RTB", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xac, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_DTB", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xad, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_SQB", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xae, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_SIB", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xaf, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_MAG0B", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xb0, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_MAG1B", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xb1, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_DCQ1B", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xb2, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_DCI1B", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xb3, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_DCQ2B", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xb4, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_DCI2B", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xb5, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            // A third set of five entries, 0xb5 to 0xb9, follows channel B. Only the MT, FT, CT,
            // RT and DT names have a C counterpart.
            tempReg = AddRegisterEntry("FELD_MTC", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xb6, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_FTC", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xb7, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_CTC", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xb8, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_RTC", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xb9, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_DTC", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            //Core PLL
            StrmRegSpec = new Register(0xba, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            // Sits at 0xba, directly after the last C entry, with the same packed wrapper and
            // component type.
            tempReg = AddRegisterEntry("FELD_CLOCK", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            //FELD_NOISE/CONFIG
            StrmRegSpec = new Register(0xbb, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspNCO, 0);
            // The only entry in this region with component type FieldspNCO. The slash is part of
            // the name string as registered.
            tempReg = AddRegisterEntry("FELD_NOISE/CONFIG", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            //Seed
            StrmRegSpec = new Register(0xbc, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            // FELD_SEED, FELD_MARK0, FELD_MARK1 and FELD_TRIG take the consecutive addresses 0xbc
            // to 0xbf.
            tempReg = AddRegisterEntry("FELD_SEED", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xbd, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_MARK0", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xbe, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_MARK1", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xbf, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_TRIG", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xc0, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            // The three PLL entries at 0xc0 to 0xc2 are read-write. The status entries below reuse
            // these same three addresses for read-only entries with component type None.
            tempReg = AddRegisterEntry("FELD_CorePLL", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xc1, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_LvdsPLL", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xc2, 32, RegisterProtection.ReadWrite, 2, BoardComponentType.FieldspCorePll, 0);
            tempReg = AddRegisterEntry("FELD_DefaultsPLL", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            //Status Registers
            StrmRegSpec = new Register(0xC0, 32, RegisterProtection.ReadOnly, 2, BoardComponentType.None);
            // Status entries use the five-argument Register constructor, with read-only protection
            // and component type None. They run from 0xC0 to 0xcd, fourteen addresses, each with
            // the packed wrapper and the 23..0 span.
            tempReg = AddRegisterEntry("FELD_STATUS_OVLD", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xC1, 32, RegisterProtection.ReadOnly, 2, BoardComponentType.None);
            tempReg = AddRegisterEntry("FELD_STATUS_P2B", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xC2, 32, RegisterProtection.ReadOnly, 2, BoardComponentType.None);
            tempReg = AddRegisterEntry("FELD_STATUS_DB", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xC3, 32, RegisterProtection.ReadOnly, 2, BoardComponentType.None);
            tempReg = AddRegisterEntry("FELD_STATUS_TB", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xC4, 32, RegisterProtection.ReadOnly, 2, BoardComponentType.None);
            tempReg = AddRegisterEntry("FELD_STATUS_P1B", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xC5, 32, RegisterProtection.ReadOnly, 2, BoardComponentType.None);
            tempReg = AddRegisterEntry("FELD_STATUS_P2A", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xC6, 32, RegisterProtection.ReadOnly, 2, BoardComponentType.None);
            tempReg = AddRegisterEntry("FELD_STATUS_DA", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xC7, 32, RegisterProtection.ReadOnly, 2, BoardComponentType.None);
            tempReg = AddRegisterEntry("FELD_STATUS_TA", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xC8, 32, RegisterProtection.ReadOnly, 2, BoardComponentType.None);
            tempReg = AddRegisterEntry("FELD_STATUS_P1A", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xC9, 32, RegisterProtection.ReadOnly, 2, BoardComponentType.None);
            tempReg = AddRegisterEntry("FELD_STATUS_FI", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xca, 32, RegisterProtection.ReadOnly, 2, BoardComponentType.None);
            tempReg = AddRegisterEntry("FELD_STATUS_FO", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xcb, 32, RegisterProtection.ReadOnly, 2, BoardComponentType.None);
            tempReg = AddRegisterEntry("FELD_STATUS_U", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xcc, 32, RegisterProtection.ReadOnly, 2, BoardComponentType.None);
            tempReg = AddRegisterEntry("FELD_STATUS_BC", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);

            StrmRegSpec = new Register(0xcd, 32, RegisterProtection.ReadOnly, 2, BoardComponentType.None);
            tempReg = AddRegisterEntry("FELD_STATUS_J", new BBSXStrmPackedRegister(StrmRegSpec, null, 0), 23, 0);
            #endregion
            #endregion

            #region RT_APP Register Map
            //Register Name, address, size
            tempReg = AddRegisterEntry("THRESHOLDA_M1", new BBSXRegister(new Register (0x20, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            // Marker-indexed entries follow one rule: the entry with suffix Mn sits at base + (n -
            // 1). The bases are 0x20 for THRESHOLDA, 0x24 for THRESHOLDB, 0x28 for
            // FIRST_PULSE_DELAY, 0x2c for PULSE_PERIOD and 0x30 for PULSE_WIDTH, so
            // PULSE_PERIOD_M3 is 0x2c + 2 = 0x2e. These entries pass 0x00 as the fourth Register
            // argument where the earlier regions pass 2.
            tempReg = AddRegisterEntry("THRESHOLDA_M2", new BBSXRegister(new Register (0x21, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("THRESHOLDA_M3", new BBSXRegister(new Register (0x22, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("THRESHOLDA_M4", new BBSXRegister(new Register (0x23, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("THRESHOLDB_M1", new BBSXRegister(new Register (0x24, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("THRESHOLDB_M2", new BBSXRegister(new Register (0x25, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("THRESHOLDB_M3", new BBSXRegister(new Register (0x26, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("THRESHOLDB_M4", new BBSXRegister(new Register (0x27, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            
            // All twelve timing entries, 0x28 to 0x33, are full 32-bit read-write words with no
            // bitfields.
            tempReg = AddRegisterEntry("FIRST_PULSE_DELAY_M1", new BBSXRegister(new Register (0x28, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("FIRST_PULSE_DELAY_M2", new BBSXRegister(new Register (0x29, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("FIRST_PULSE_DELAY_M3", new BBSXRegister(new Register (0x2a, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("FIRST_PULSE_DELAY_M4", new BBSXRegister(new Register (0x2b, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("PULSE_PERIOD_M1", new BBSXRegister(new Register (0x2c, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("PULSE_PERIOD_M2", new BBSXRegister(new Register (0x2d, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("PULSE_PERIOD_M3", new BBSXRegister(new Register (0x2e, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("PULSE_PERIOD_M4", new BBSXRegister(new Register (0x2f, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("PULSE_WIDTH_M1", new BBSXRegister(new Register (0x30, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("PULSE_WIDTH_M2", new BBSXRegister(new Register (0x31, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("PULSE_WIDTH_M3", new BBSXRegister(new Register (0x32, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("PULSE_WIDTH_M4", new BBSXRegister(new Register (0x33, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);

            // Each of the four marker control words (0x34 to 0x37) declares only bits 7..0. They
            // split into a polarity bit at 7, a three-bit MARKER_SELECT at 6..4, a reset bit at 3
            // and a three-bit COMP_INPUT_SEL at 2..0. A byte of 0x9A decodes as polarity 1, select
            // 1, reset 1 and input select 2.
            tempReg = AddRegisterEntry("DYN_MKR_CTRL_M1", new BBSXRegister(new Register (0x34, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 7, 0);
            AddBitfieldEntry("DYN_MKR_CTRL_M1.MARKER_POLARITY", tempReg, 7, 7);
            AddBitfieldEntry("DYN_MKR_CTRL_M1.MARKER_SELECT", tempReg, 6, 4);
            AddBitfieldEntry("DYN_MKR_CTRL_M1.PULSE_GEN_RESET", tempReg, 3, 3);
            AddBitfieldEntry("DYN_MKR_CTRL_M1.COMP_INPUT_SEL", tempReg, 2, 0);
            // The same four fields repeat for M2 to M4 at consecutive addresses. Each list is
            // written out per marker, so a layout change must be made in all four.
            tempReg = AddRegisterEntry("DYN_MKR_CTRL_M2", new BBSXRegister(new Register (0x35, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 7, 0);
            AddBitfieldEntry("DYN_MKR_CTRL_M2.MARKER_POLARITY", tempReg, 7, 7);
            AddBitfieldEntry("DYN_MKR_CTRL_M2.MARKER_SELECT", tempReg, 6, 4);
            AddBitfieldEntry("DYN_MKR_CTRL_M2.PULSE_GEN_RESET", tempReg, 3, 3);
            AddBitfieldEntry("DYN_MKR_CTRL_M2.COMP_INPUT_SEL", tempReg, 2, 0);
            tempReg = AddRegisterEntry("DYN_MKR_CTRL_M3", new BBSXRegister(new Register (0x36, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 7, 0);
            AddBitfieldEntry("DYN_MKR_CTRL_M3.MARKER_POLARITY", tempReg, 7, 7);
            AddBitfieldEntry("DYN_MKR_CTRL_M3.MARKER_SELECT", tempReg, 6, 4);
            AddBitfieldEntry("DYN_MKR_CTRL_M3.PULSE_GEN_RESET", tempReg, 3, 3);
            AddBitfieldEntry("DYN_MKR_CTRL_M3.COMP_INPUT_SEL", tempReg, 2, 0);
            tempReg = AddRegisterEntry("DYN_MKR_CTRL_M4", new BBSXRegister(new Register (0x37, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 7, 0);
            AddBitfieldEntry("DYN_MKR_CTRL_M4.MARKER_POLARITY", tempReg, 7, 7);
            AddBitfieldEntry("DYN_MKR_CTRL_M4.MARKER_SELECT", tempReg, 6, 4);
            AddBitfieldEntry("DYN_MKR_CTRL_M4.PULSE_GEN_RESET", tempReg, 3, 3);
            AddBitfieldEntry("DYN_MKR_CTRL_M4.COMP_INPUT_SEL", tempReg, 2, 0);

            // Six read-only sixteen-bit entries (15..0, values 0..65535) sit at 0x38 to 0x3D. The
            // two addresses just after, 0x3E and 0x3F, hold RTAPP_CTRL and TRIG_DELAY.
            tempReg = AddRegisterEntry("DELAY_I", new BBSXRegister(new Register (0x38, 32, RegisterProtection.ReadOnly, 0x00), null, 0), 15, 0);
            tempReg = AddRegisterEntry("DELAY_Q", new BBSXRegister(new Register (0x39, 32, RegisterProtection.ReadOnly, 0x00), null, 0), 15, 0);
            tempReg = AddRegisterEntry("DELAY_Marker1", new BBSXRegister(new Register (0x3A, 32, RegisterProtection.ReadOnly, 0x00), null, 0), 15, 0);
            tempReg = AddRegisterEntry("DELAY_Marker2", new BBSXRegister(new Register (0x3B, 32, RegisterProtection.ReadOnly, 0x00), null, 0), 15, 0);
            tempReg = AddRegisterEntry("DELAY_Marker3", new BBSXRegister(new Register (0x3C, 32, RegisterProtection.ReadOnly, 0x00), null, 0), 15, 0);
            tempReg = AddRegisterEntry("DELAY_Marker4", new BBSXRegister(new Register (0x3D, 32, RegisterProtection.ReadOnly, 0x00), null, 0), 15, 0);

            tempReg = AddRegisterEntry("TRIG_DELAY", new BBSXRegister(new Register (0x3F, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);

            // These write-only words sit far above the rest of this region: 0x117, 0x142, and the
            // pair FCTRL_DATA at 0x146 and FCTRL_ADDR at 0x147, where the data word has the lower
            // address.
            tempReg = AddRegisterEntry("RT_CONTROL", new BBSXRegister(new Register (0x117, 32, RegisterProtection.WriteOnly, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("CONTROLSOURCE", new BBSXRegister(new Register (0x142, 32, RegisterProtection.WriteOnly, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("FCTRL_ADDR", new BBSXRegister(new Register (0x147, 32, RegisterProtection.WriteOnly, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("FCTRL_DATA", new BBSXRegister(new Register (0x146, 32, RegisterProtection.WriteOnly, 0x00), null, 0), 31, 0);
            // Seven single-bit controls fill bits 6 down to 0, one field per bit, from
            // RESET_RT_APP at bit 6 to RESET_SBX at bit 0. Setting RUN_SBX alone gives a raw value
            // of 0x02.
            tempReg = AddRegisterEntry("RTAPP_CTRL", new BBSXRegister(new Register (0x3E, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 4, 0);
            AddBitfieldEntry("RTAPP_CTRL.RESET_RT_APP", tempReg, 6, 6);
            AddBitfieldEntry("RTAPP_CTRL.RESET_TSTX", tempReg, 5, 5);
            AddBitfieldEntry("RTAPP_CTRL.RESET_TSRX", tempReg, 4, 4);
            AddBitfieldEntry("RTAPP_CTRL.ENABLE_BBOUT", tempReg, 3, 3);
            AddBitfieldEntry("RTAPP_CTRL.BYPASS_FELDSPAR", tempReg, 2, 2);
            AddBitfieldEntry("RTAPP_CTRL.RUN_SBX", tempReg, 1, 1);
            AddBitfieldEntry("RTAPP_CTRL.RESET_SBX", tempReg, 0, 0);

            tempReg = AddRegisterEntry("F", new BBSXRegister(new Register (0x100, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            #endregion

            #region Fader FPGA Addresses (trainerModes=other)
            // Control registers
            tempReg = AddRegisterEntry("FADER_CTRL1", new BBSXRegister(new Register(0x101, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            // Fields here are listed from the low bit up. Bit 6 and bits 23..15 have no name. PPB
            // spans four bits (5..2, 0..15) and BURST_SELECT three bits (28..26, 0..7). A
            // BURST_SELECT of 5 contributes 5 << 26 = 0x14000000 to the word. Address 0x101 also
            // appears later under CTRL1.
            AddBitfieldEntry("FADER_CTRL1.RESET_FADER", tempReg, 0, 0);
            AddBitfieldEntry("FADER_CTRL1.RESET_TSRX", tempReg, 1, 1);
            AddBitfieldEntry("FADER_CTRL1.PPB", tempReg, 5, 2);
            AddBitfieldEntry("FADER_CTRL1.RUN_FADER", tempReg, 7, 7);
            AddBitfieldEntry("FADER_CTRL1.BYPASS_FADER", tempReg, 8, 8);
            AddBitfieldEntry("FADER_CTRL1.BYPASS_FELDSPAR", tempReg, 9, 9);
            AddBitfieldEntry("FADER_CTRL1.NO_INITIALIZATION", tempReg, 10, 10);
            // Four override flags sit at bits 11 to 14: channel A's delay and coefficient flags
            // first, then channel B's.
            AddBitfieldEntry("FADER_CTRL1.PCI_DELAY_OVERRIDE_CHA", tempReg, 11, 11);
            AddBitfieldEntry("FADER_CTRL1.PCI_COEFF_OVERRIDE_CHA", tempReg, 12, 12);
            AddBitfieldEntry("FADER_CTRL1.PCI_DELAY_OVERRIDE_CHB", tempReg, 13, 13);
            AddBitfieldEntry("FADER_CTRL1.PCI_COEFF_OVERRIDE_CHB", tempReg, 14, 14);
            AddBitfieldEntry("FADER_CTRL1.DUAL_IN", tempReg, 24, 24);
            AddBitfieldEntry("FADER_CTRL1.DUAL_OUT", tempReg, 25, 25);
            AddBitfieldEntry("FADER_CTRL1.BURST_SELECT", tempReg, 28, 26);
            // Only bit 0 of this word is named. The rest of the 31..0 span is left as raw bits.
            tempReg = AddRegisterEntry("FADER_CTRL2", new BBSXRegister(new Register(0x102, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            AddBitfieldEntry("FADER_CTRL2.LOAD_PREDIST_FIR", tempReg, 0, 0);

            tempReg = AddRegisterEntry("PREDIST_FIR_COEFF", new BBSXRegister(new Register(0x103, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("DIAG_CTRL", new BBSXRegister(new Register(0x104, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            // Address 0x105 is skipped: this entry follows DIAG_CTRL at 0x104 directly with 0x106.
            tempReg = AddRegisterEntry("PCI_CTRL_PATH", new BBSXRegister(new Register(0x106, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            // INDEX is six bits (5..0), so it holds 0..63.
            AddBitfieldEntry("PCI_CTRL_PATH.INDEX", tempReg, 5, 0);
            // PCI Coefficients
            tempReg = AddRegisterEntry("PCI_CTRL_GAIN", new BBSXRegister(new Register(0x107, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            // The word packs two sixteen-bit halves, IMAG high and REAL low. IMAG 0x1234 with REAL
            // 0x5678 gives 0x12345678.
            AddBitfieldEntry("PCI_CTRL_GAIN.IMAG", tempReg, 31, 16);
            AddBitfieldEntry("PCI_CTRL_GAIN.REAL", tempReg, 15, 0);
            // Declares span 28..0 and splits it into a twenty-bit INT (28..9) and a nine-bit FRAC
            // (8..0), so raw = INT * 512 + FRAC. INT 3 with FRAC 256 gives 1792 (0x700). Bits
            // 31..29 lie outside the span.
            tempReg = AddRegisterEntry("PCI_CTRL_DELAY", new BBSXRegister(new Register(0x108, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 28, 0);
            AddBitfieldEntry("PCI_CTRL_DELAY.INT", tempReg, 28, 9);
            AddBitfieldEntry("PCI_CTRL_DELAY.FRAC", tempReg, 8, 0);

            // Holds two four-bit fields, CHB at 7..4 and CHA at 3..0; a raw value of 0x31 gives
            // CHB 3 and CHA 1. This entry passes 0xFF as the final constructor argument, while the
            // entries around it use the shorter constructor.
            tempReg = AddRegisterEntry("MARKER_ENABLE", new BBSXRegister(new Register(0x109, 32, RegisterProtection.ReadWrite, 0x00, BoardComponentType.RegisterSet, 0xFF), null, 0), 31, 0);
            AddBitfieldEntry("MARKER_ENABLE.CHB", tempReg, 7, 4);
            AddBitfieldEntry("MARKER_ENABLE.CHA", tempReg, 3, 0);

            // Three 32-bit words sit at 0x10a, 0x10B and 0x10C. The READ_ entries below reuse
            // those addresses as read-only, so writing and reading a seed word use different
            // names.
            tempReg = AddRegisterEntry("CWGN_SEED_L", new BBSXRegister(new Register(0x10a, 32, RegisterProtection.ReadWrite, 0), null, 0), 31, 0);
            tempReg = AddRegisterEntry("CWGN_SEED_M", new BBSXRegister(new Register(0x10B, 32, RegisterProtection.ReadWrite, 0), null, 0), 31, 0);
            tempReg = AddRegisterEntry("CWGN_SEED_H", new BBSXRegister(new Register(0x10C, 32, RegisterProtection.ReadWrite, 0), null, 0), 31, 0);

            tempReg = AddRegisterEntry("CWGN_SEED_READ_L", new BBSXRegister(new Register(0x10a, 32, RegisterProtection.ReadOnly, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("CWGN_SEED_READ_M", new BBSXRegister(new Register(0x10B, 32, RegisterProtection.ReadOnly, 0x00), null, 0), 31, 0);
            tempReg = AddRegisterEntry("CWGN_SEED_READ_H", new BBSXRegister(new Register(0x10C, 32, RegisterProtection.ReadOnly, 0x00), null, 0), 31, 0);

            // The high bits of each span are written as 31 minus a constant. 31 - 6 = 25 makes E
            // six bits (25..20, 0..63), and 31 - 15 = 16 makes M seventeen bits (16..0). Bits
            // 19..17 and 31..26 are unnamed. E = 3 with M = 0x100 gives (3 << 20) | 0x100 =
            // 0x300100.
            tempReg = AddRegisterEntry("INTERP_GAIN", new BBSXRegister(new Register(0x10D, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            AddBitfieldEntry("INTERP_GAIN.E", tempReg, 31 - 6, 20);
            AddBitfieldEntry("INTERP_GAIN.M", tempReg, 31 - 15, 0);
            // Same scheme, but 31 - 7 = 24 leaves E five bits (24..20, 0..31), while M stays
            // seventeen bits. ACCUM_GAIN_CHB at 0x10F repeats this layout exactly.
            tempReg = AddRegisterEntry("ACCUM_GAIN_CHA", new BBSXRegister(new Register(0x10E, 32, RegisterProtection.ReadWrite,0x00), null, 0), 31, 0);
            AddBitfieldEntry("ACCUM_GAIN_CHA.E", tempReg, 31 - 7, 20);
            AddBitfieldEntry("ACCUM_GAIN_CHA.M", tempReg, 31 - 15, 0);
            tempReg = AddRegisterEntry("ACCUM_GAIN_CHB", new BBSXRegister(new Register(0x10F, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            AddBitfieldEntry("ACCUM_GAIN_CHB.E", tempReg, 31 - 7, 20);
            AddBitfieldEntry("ACCUM_GAIN_CHB.M", tempReg, 31 - 15, 0);

            // XMRK0 is three bits (2..0). The four YMarker flags follow at bits 3 to 6, one per
            // marker index 0 to 3.
            tempReg = AddRegisterEntry("FeldMuxCtrl", new BBSXRegister(new Register(0x110, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            AddBitfieldEntry("FeldMuxCtrl.XMRK0", tempReg, 2, 0);
            AddBitfieldEntry("FeldMuxCtrl.YMarker0", tempReg, 3, 3);
            AddBitfieldEntry("FeldMuxCtrl.YMarker1", tempReg, 4, 4);
            AddBitfieldEntry("FeldMuxCtrl.YMarker2", tempReg, 5, 5);
            AddBitfieldEntry("FeldMuxCtrl.YMarker3", tempReg, 6, 6);
            #endregion

            #region Diagnostic Map
            
            // Three read-write test words sit at 0xb, 0xc and 0xd, followed by read-only error
            // counts from 0x10. Addresses 0xe and 0xf are not used in this map.
            tempReg = AddRegisterEntry("DIAG_SRAM_TEST", new BBSXRegister(new Register(0xb, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);

            tempReg = AddRegisterEntry("DIAG_FELD_TEST", new BBSXRegister(new Register(0xc, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);

            tempReg = AddRegisterEntry("DIAG_LP_TEST", new BBSXRegister(new Register(0xd, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);

            // There is one read-only 32-bit count per SRAM index 0 to 2, at 0x10 + index, so
            // SRAM2's count is at 0x12.
            tempReg = AddRegisterEntry("DIAG_SRAM0_ERR_CNT", new BBSXRegister(new Register(0x10, 32, RegisterProtection.ReadOnly, 0x00), null, 0), 31, 0);

            tempReg = AddRegisterEntry("DIAG_SRAM1_ERR_CNT", new BBSXRegister(new Register(0x11, 32, RegisterProtection.ReadOnly, 0x00), null, 0), 31, 0);

            tempReg = AddRegisterEntry("DIAG_SRAM2_ERR_CNT", new BBSXRegister(new Register(0x12, 32, RegisterProtection.ReadOnly, 0x00), null, 0), 31, 0);

            tempReg = AddRegisterEntry("DIAG_FELD_ERR_CNT", new BBSXRegister(new Register(0x13, 32, RegisterProtection.ReadOnly, 0x00), null, 0), 31, 0);
            AddBitfieldEntry("DIAG_FELD_ERR_CNT.I", tempReg, 31, 16);
            AddBitfieldEntry("DIAG_FELD_ERR_CNT.Q", tempReg, 15, 0);

            // The write side of the SRAM diagnostic puts the address at 0x14, the two data words
            // at 0x15 and 0x16, and a word at 0x17 whose fields, by their names, carry four extra
            // bits for each data word.
            tempReg = AddRegisterEntry("DIAG_SRAM_WRITE_ADDR", new BBSXRegister(new Register(0x14, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);

            tempReg = AddRegisterEntry("DIAG_SRAM_WRITE_DATAL", new BBSXRegister(new Register(0x15, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);

            tempReg = AddRegisterEntry("DIAG_SRAM_WRITE_DATAH", new BBSXRegister(new Register(0x16, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);

            // The DATAH extension sits at 19..16 and the DATAL extension at 3..0, with bits 15..4
            // and 31..20 unnamed. Extensions of 0xA and 0x5 give a raw word of 0x000A0005.
            tempReg = AddRegisterEntry("DIAG_SRAM_WRITE_DATA_UPPER", new BBSXRegister(new Register(0x17, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            AddBitfieldEntry("DIAG_SRAM_WRITE_DATA_UPPER.DIAG_SRAM_WRITE_DATAH_UPPER", tempReg, 19, 16);
            AddBitfieldEntry("DIAG_SRAM_WRITE_DATA_UPPER.DIAG_SRAM_WRITE_DATAL_UPPER", tempReg, 3, 0);

            // The read side mirrors the write side four addresses higher (0x18 to 0x1b). The read
            // address is read-write and the three data words are read-only. Its UPPER word uses
            // the same 19..16 and 3..0 split.
            tempReg = AddRegisterEntry("DIAG_SRAM_READ_ADDR", new BBSXRegister(new Register(0x18, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);

            tempReg = AddRegisterEntry("DIAG_SRAM_READ_DATAL", new BBSXRegister(new Register(0x19, 32, RegisterProtection.ReadOnly, 0x00), null, 0), 31, 0);

            tempReg = AddRegisterEntry("DIAG_SRAM_READ_DATAH", new BBSXRegister(new Register(0x1a, 32, RegisterProtection.ReadOnly, 0x00), null, 0), 31, 0);

            tempReg = AddRegisterEntry("DIAG_SRAM_READ_DATA_UPPER", new BBSXRegister(new Register(0x1b, 32, RegisterProtection.ReadOnly, 0x00), null, 0), 31, 0);
            AddBitfieldEntry("DIAG_SRAM_READ_DATA_UPPER.DIAG_SRAM_READ_DATAH_UPPER", tempReg, 19, 16);
            AddBitfieldEntry("DIAG_SRAM_READ_DATA_UPPER.DIAG_SRAM_READ_DATAL_UPPER", tempReg, 3, 0);

            // Registered at 0x3e, the same address as RTAPP_CTRL, under a second name with the
            // full 31..0 span and no bitfields.
            tempReg = AddRegisterEntry("SBX_CTRL", new BBSXRegister(new Register(0x3e, 32, RegisterProtection.ReadWrite, 0x00), null, 0), 31, 0);
            #endregion
            

            #region Feldspar Registers

            //Feldspar Core Registers so the sequencer app will know they exist.
            tempReg = AddRegisterEntry("CTRL1", new BBSXRegister(new Register(0x101, 32, RegisterProtection.WriteOnly, 0x00, 
                                                                                BoardComponentType.FieldspDualCore, new UInt64()), null, 0), 31, 0);
            // CTRL1 to CTRL3 reuse addresses 0x101 to 0x103, the addresses of FADER_CTRL1,
            // FADER_CTRL2 and PREDIST_FIR_COEFF. They are write-only with component type
            // FieldspDualCore, and new UInt64() is simply the value 0.
            tempReg = AddRegisterEntry("CTRL2", new BBSXRegister(new Register(0x102, 32, RegisterProtection.WriteOnly, 0x00,
                                                                                BoardComponentType.FieldspDualCore, new UInt64()), null, 0), 31, 0);
            tempReg = AddRegisterEntry("CTRL3", new BBSXRegister(new Register(0x103, 32, RegisterProtection.WriteOnly, 0x00,
                                                                                BoardComponentType.FieldspDualCore, new UInt64()), null, 0), 31, 0);
            #endregion
        }
    }
}
