/*
 * Configures menu items, shortcut keys, click handlers and the top toolbar panel's controls.
 */
namespace InternetMIDI {

    public partial class MainWindow : System.Windows.Forms.Form {

        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            // 
            // whiteBGMenuItem
            // 
            this.whiteBGMenuItem.Size = new System.Drawing.Size(183, 22);
            this.whiteBGMenuItem.Text = "&White";
            this.whiteBGMenuItem.Click += new System.EventHandler(this.whiteBGMenuItem_Click);
            // 
            // colonialBlueBGMenuItem
            // 
            this.colonialBlueBGMenuItem.Name = "colonialBlueBGMenuItem";
            this.colonialBlueBGMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D2)));
            this.colonialBlueBGMenuItem.Size = new System.Drawing.Size(183, 22);
            this.colonialBlueBGMenuItem.Text = "Colonial &Blue";
            this.colonialBlueBGMenuItem.Click += new System.EventHandler(this.colonialBlueBGMenuItem_Click);
            // 
            // darkGreenBGMenuItem
            // 
            this.darkGreenBGMenuItem.Name = "darkGreenBGMenuItem";
            this.darkGreenBGMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D3)));
            this.darkGreenBGMenuItem.Size = new System.Drawing.Size(183, 22);
            this.darkGreenBGMenuItem.Text = "Dark &Green";
            this.darkGreenBGMenuItem.Click += new System.EventHandler(this.darkGreenBGMenuItem_Click);
            // 
            // slateBGMenuItem
            // 
            this.slateBGMenuItem.Name = "slateBGMenuItem";
            this.slateBGMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D4)));
            this.slateBGMenuItem.Size = new System.Drawing.Size(183, 22);
            this.slateBGMenuItem.Text = "&Slate";
            this.slateBGMenuItem.Click += new System.EventHandler(this.slateBGMenuItem_Click);
            // 
            // brownBGMenuItem
            // 
            this.brownBGMenuItem.Name = "brownBGMenuItem";
            this.brownBGMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D5)));
            this.brownBGMenuItem.Size = new System.Drawing.Size(183, 22);
            this.brownBGMenuItem.Text = "B&rown";
            this.brownBGMenuItem.Click += new System.EventHandler(this.brownBGMenuItem_Click);
            // 
            // salmonBGMenuItem
            // 
            this.salmonBGMenuItem.Name = "salmonBGMenuItem";
            this.salmonBGMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D6)));
            this.salmonBGMenuItem.Size = new System.Drawing.Size(183, 22);
            this.salmonBGMenuItem.Text = "S&almon";
            this.salmonBGMenuItem.Click += new System.EventHandler(this.salmonBGMenuItem_Click);
            // 
            // purpleBGMenuItem
            // 
            this.purpleBGMenuItem.Name = "purpleBGMenuItem";
            this.purpleBGMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D7)));
            this.purpleBGMenuItem.Size = new System.Drawing.Size(183, 22);
            this.purpleBGMenuItem.Text = "&Purple";
            this.purpleBGMenuItem.Click += new System.EventHandler(this.purpleBGMenuItem_Click);
            // 
            // lightBGMenuItem
            // 
            this.lightBGMenuItem.Name = "lightBGMenuItem";
            this.lightBGMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D8)));
            this.lightBGMenuItem.Size = new System.Drawing.Size(183, 22);
            this.lightBGMenuItem.Text = "&Light Rust";
            this.lightBGMenuItem.Click += new System.EventHandler(this.lightBGMenuItem_Click);
            // 
            // sandBGMenuItem
            // 
            this.sandBGMenuItem.Name = "sandBGMenuItem";
            this.sandBGMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D9)));
            this.sandBGMenuItem.Size = new System.Drawing.Size(183, 22);
            this.sandBGMenuItem.Text = "Sa&nd";
            this.sandBGMenuItem.Click += new System.EventHandler(this.sandBGMenuItem_Click);
            // 
            // blackBGMenuItem
            // 
            this.blackBGMenuItem.Name = "blackBGMenuItem";
            this.blackBGMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D0)));
            this.blackBGMenuItem.Size = new System.Drawing.Size(183, 22);
            this.blackBGMenuItem.Text = "Bla&ck";
            this.blackBGMenuItem.Click += new System.EventHandler(this.blackBGMenuItem_Click);
            // 
            // aVControlsToolStripMenuItem
            // 
            this.aVControlsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aVControlsOnMenuItem,
            this.aVControlsDialogMenuItem});
            this.aVControlsToolStripMenuItem.Name = "aVControlsToolStripMenuItem";
            this.aVControlsToolStripMenuItem.Size = new System.Drawing.Size(79, 20);
            this.aVControlsToolStripMenuItem.Text = "&A/V Controls";
            // 
            // aVControlsOnMenuItem
            // 
            this.aVControlsOnMenuItem.Name = "aVControlsOnMenuItem";
            this.aVControlsOnMenuItem.ShortcutKeys = System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control;
            this.aVControlsOnMenuItem.Size = new System.Drawing.Size(215, 22);
            this.aVControlsOnMenuItem.Text = "A/V Controls &On";
            this.aVControlsOnMenuItem.Click += new System.EventHandler(this.aVControlsOnMenuItem_Click);
            // 
            // aVControlsDialogMenuItem
            // 
            this.aVControlsDialogMenuItem.Name = "aVControlsDialogMenuItem";
            this.aVControlsDialogMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.aVControlsDialogMenuItem.Size = new System.Drawing.Size(215, 22);
            this.aVControlsDialogMenuItem.Text = "A/V &Controls...";
            this.aVControlsDialogMenuItem.Click += new System.EventHandler(this.aVControlsDialogMenuItem_Click);
            // 
            // classroomToolStripMenuItem
            // 
            this.classroomToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayOptionsToolStripMenuItem,
            this.shortcutsToolStripMenuItem});
            this.classroomToolStripMenuItem.Name = "classroomToolStripMenuItem";
            this.classroomToolStripMenuItem.Size = new System.Drawing.Size(110, 20);
            this.classroomToolStripMenuItem.Text = "&Classroom Maestro";
            // 
            // displayOptionsToolStripMenuItem
            // 
            this.displayOptionsToolStripMenuItem.Name = "displayOptionsToolStripMenuItem";
            this.displayOptionsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control;
            this.displayOptionsToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.displayOptionsToolStripMenuItem.Text = "&Display Options...";
            this.displayOptionsToolStripMenuItem.Click += new System.EventHandler(this.displayOptionsToolStripMenuItem_Click);
            // 
            // shortcutsToolStripMenuItem
            // 
            this.shortcutsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.singleNotesToolStripMenuItem,
            this.handPositionsToolStripMenuItem,
            this.scalesToolStripMenuItem,
            this.sortScalesChromaticallyToolStripMenuItem,
            this.intervalsToolStripMenuItem,
            this.chordsToolStripMenuItem,
            this.useBassNoteToDetermineChordSpellingToolStripMenuItem,
            this.toolStripMenuItem1,
            this.keySignatureUpToolStripMenuItem,
            this.keySignatureDownToolStripMenuItem,
            this.majorToolStripMenuItem,
            this.showKeySignatureToolStripMenuItem,
            this.showMajorMinorModalityToolStripMenuItem,
            this.toolStripSeparator1,
            this.singleNoteDisplayShortcutsToolStripMenuItem,
            this.toolStripSeparator2,
            this.staffDisplayToolStripMenuItem,
            this.staffAboveKeyboardToolStripMenuItem,
            this.freezeDisplayWithPedalToolStripMenuItem,
            this.toFreezeDisplayUseToolStripMenuItem,
            this.staffDisplayActiveToolStripMenuItem,
            this.keyboardDisplayActiveToolStripMenuItem,
            this.toolStripSeparator3,
            this.showAnalysisToolStripMenuItem,
            this.jazzChordAnalysisToolStripMenuItem,
            this.alternativeEnharmonicDisplayToolStripMenuItem,
            this.alternativeEnahrmonicDisplayToolStripMenuItem,
            this.deleteLastNoteToolStripMenuItem});
            this.shortcutsToolStripMenuItem.Name = "shortcutsToolStripMenuItem";
            this.shortcutsToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.shortcutsToolStripMenuItem.Text = "&Shortcuts";
            // 
            // singleNotesToolStripMenuItem
            // 
            this.singleNotesToolStripMenuItem.Name = "singleNotesToolStripMenuItem";
            this.singleNotesToolStripMenuItem.ShortcutKeyDisplayString = "N";
            this.singleNotesToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.singleNotesToolStripMenuItem.Text = "Single &Notes";
            this.singleNotesToolStripMenuItem.Click += new System.EventHandler(this.singleNotesToolStripMenuItem_Click);
            // 
            // handPositionsToolStripMenuItem
            // 
            this.handPositionsToolStripMenuItem.Name = "handPositionsToolStripMenuItem";
            this.handPositionsToolStripMenuItem.ShortcutKeyDisplayString = "H";
            this.handPositionsToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.handPositionsToolStripMenuItem.Text = "&Hand Positions";
            this.handPositionsToolStripMenuItem.Click += new System.EventHandler(this.handPositionsToolStripMenuItem_Click);
            // 
            // scalesToolStripMenuItem
            // 
            this.scalesToolStripMenuItem.Name = "scalesToolStripMenuItem";
            this.scalesToolStripMenuItem.ShortcutKeyDisplayString = "S";
            this.scalesToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.scalesToolStripMenuItem.Text = "&Scales";
            this.scalesToolStripMenuItem.Click += new System.EventHandler(this.scalesToolStripMenuItem_Click);
            // 
            // sortScalesChromaticallyToolStripMenuItem
            // 
            this.sortScalesChromaticallyToolStripMenuItem.CheckOnClick = true;
            this.sortScalesChromaticallyToolStripMenuItem.Name = "sortScalesChromaticallyToolStripMenuItem";
            this.sortScalesChromaticallyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt)));
            this.sortScalesChromaticallyToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.sortScalesChromaticallyToolStripMenuItem.Text = "S&ort Scales Chromatically";
            this.sortScalesChromaticallyToolStripMenuItem.Click += new System.EventHandler(this.sortScalesChromaticallyToolStripMenuItem_Click);
            // 
            // intervalsToolStripMenuItem
            // 
            this.intervalsToolStripMenuItem.Name = "intervalsToolStripMenuItem";
            this.intervalsToolStripMenuItem.ShortcutKeyDisplayString = "I";
            this.intervalsToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.intervalsToolStripMenuItem.Text = "&Intervals";
            this.intervalsToolStripMenuItem.Click += new System.EventHandler(this.intervalsToolStripMenuItem_Click);
            // 
            // chordsToolStripMenuItem
            // 
            this.chordsToolStripMenuItem.Name = "chordsToolStripMenuItem";
            this.chordsToolStripMenuItem.ShortcutKeyDisplayString = "C";
            this.chordsToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.chordsToolStripMenuItem.Text = "&Chords";
            this.chordsToolStripMenuItem.Click += new System.EventHandler(this.chordsToolStripMenuItem_Click);
            // 
            // useBassNoteToDetermineChordSpellingToolStripMenuItem
            // 
            this.useBassNoteToDetermineChordSpellingToolStripMenuItem.CheckOnClick = true;
            this.useBassNoteToDetermineChordSpellingToolStripMenuItem.Name = "useBassNoteToDetermineChordSpellingToolStripMenuItem";
            this.useBassNoteToDetermineChordSpellingToolStripMenuItem.ShortcutKeyDisplayString = "B";
            this.useBassNoteToDetermineChordSpellingToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.useBassNoteToDetermineChordSpellingToolStripMenuItem.Text = "Use &Bass Note to Determine Chord Spelling";
            this.useBassNoteToDetermineChordSpellingToolStripMenuItem.Click += new System.EventHandler(this.useBassNoteToDetermineChordSpellingToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(300, 6);
            // 
            // keySignatureUpToolStripMenuItem
            // 
            this.keySignatureUpToolStripMenuItem.Name = "keySignatureUpToolStripMenuItem";
            this.keySignatureUpToolStripMenuItem.ShortcutKeyDisplayString = "Up arrow";
            this.keySignatureUpToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.keySignatureUpToolStripMenuItem.Text = "Key Signature &Up";
            this.keySignatureUpToolStripMenuItem.Click += new System.EventHandler(this.keySignatureUpToolStripMenuItem_Click);
            // 
            // keySignatureDownToolStripMenuItem
            // 
            this.keySignatureDownToolStripMenuItem.Name = "keySignatureDownToolStripMenuItem";
            this.keySignatureDownToolStripMenuItem.ShortcutKeyDisplayString = "Down arrow";
            this.keySignatureDownToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.keySignatureDownToolStripMenuItem.Text = "Ke&y Signature Down";
            this.keySignatureDownToolStripMenuItem.Click += new System.EventHandler(this.keySignatureDownToolStripMenuItem_Click);
            // 
            // majorToolStripMenuItem
            // 
            this.majorToolStripMenuItem.CheckOnClick = true;
            this.majorToolStripMenuItem.Name = "majorToolStripMenuItem";
            this.majorToolStripMenuItem.ShortcutKeyDisplayString = "M";
            this.majorToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.majorToolStripMenuItem.Text = "&Major";
            this.majorToolStripMenuItem.Click += new System.EventHandler(this.majorToolStripMenuItem_Click);
            // 
            // showKeySignatureToolStripMenuItem
            // 
            this.showKeySignatureToolStripMenuItem.CheckOnClick = true;
            this.showKeySignatureToolStripMenuItem.Name = "showKeySignatureToolStripMenuItem";
            this.showKeySignatureToolStripMenuItem.ShortcutKeyDisplayString = "K";
            this.showKeySignatureToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.showKeySignatureToolStripMenuItem.Text = "Show &Key Signature";
            this.showKeySignatureToolStripMenuItem.Click += new System.EventHandler(this.showKeySignatureToolStripMenuItem_Click);
            // 
            // showMajorMinorModalityToolStripMenuItem
            // 
            this.showMajorMinorModalityToolStripMenuItem.CheckOnClick = true;
            this.showMajorMinorModalityToolStripMenuItem.Name = "showMajorMinorModalityToolStripMenuItem";
            this.showMajorMinorModalityToolStripMenuItem.ShortcutKeyDisplayString = "/";
            this.showMajorMinorModalityToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.showMajorMinorModalityToolStripMenuItem.Text = "Show Major&/Minor Modality";
            this.showMajorMinorModalityToolStripMenuItem.Click += new System.EventHandler(this.showMajorMinorModalityToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(300, 6);
            // 
            // singleNoteDisplayShortcutsToolStripMenuItem
            // 
            this.singleNoteDisplayShortcutsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMajorAMinorDisplayNotesAccordingToKeySignatureToolStripMenuItem,
            this.cMajorAMinorBlackNotesSharpsWhiteNotesNaturalsToolStripMenuItem,
            this.cMajorAMinorBlackNotesFlatsWhiteNotesNaturalsToolStripMenuItem});
            this.singleNoteDisplayShortcutsToolStripMenuItem.Name = "singleNoteDisplayShortcutsToolStripMenuItem";
            this.singleNoteDisplayShortcutsToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.singleNoteDisplayShortcutsToolStripMenuItem.Text = "Sin&gle Note Display Shortcuts";
            // 
            // cMajorAMinorDisplayNotesAccordingToKeySignatureToolStripMenuItem
            // 
            this.cMajorAMinorDisplayNotesAccordingToKeySignatureToolStripMenuItem.Name = "cMajorAMinorDisplayNotesAccordingToKeySignatureToolStripMenuItem";
            this.cMajorAMinorDisplayNotesAccordingToKeySignatureToolStripMenuItem.ShortcutKeyDisplayString = "1";
            this.cMajorAMinorDisplayNotesAccordingToKeySignatureToolStripMenuItem.Size = new System.Drawing.Size(389, 22);
            this.cMajorAMinorDisplayNotesAccordingToKeySignatureToolStripMenuItem.Text = "C Major/A Minor: &Display Notes According to Key Signature";
            this.cMajorAMinorDisplayNotesAccordingToKeySignatureToolStripMenuItem.Click += new System.EventHandler(this.cMajorAMinorDisplayNotesAccordingToKeySignatureToolStripMenuItem_Click);
            // 
            // cMajorAMinorBlackNotesSharpsWhiteNotesNaturalsToolStripMenuItem
            // 
            this.cMajorAMinorBlackNotesSharpsWhiteNotesNaturalsToolStripMenuItem.Name = "cMajorAMinorBlackNotesSharpsWhiteNotesNaturalsToolStripMenuItem";
            this.cMajorAMinorBlackNotesSharpsWhiteNotesNaturalsToolStripMenuItem.ShortcutKeyDisplayString = "2";
            this.cMajorAMinorBlackNotesSharpsWhiteNotesNaturalsToolStripMenuItem.Size = new System.Drawing.Size(389, 22);
            this.cMajorAMinorBlackNotesSharpsWhiteNotesNaturalsToolStripMenuItem.Text = "&C Major/A Minor: &Black Notes=Sharps/White Notes=Naturals";
            this.cMajorAMinorBlackNotesSharpsWhiteNotesNaturalsToolStripMenuItem.Click += new System.EventHandler(this.cMajorAMinorBlackNotesSharpsWhiteNotesNaturalsToolStripMenuItem_Click);
            // 
            // cMajorAMinorBlackNotesFlatsWhiteNotesNaturalsToolStripMenuItem
            // 
            this.cMajorAMinorBlackNotesFlatsWhiteNotesNaturalsToolStripMenuItem.Name = "cMajorAMinorBlackNotesFlatsWhiteNotesNaturalsToolStripMenuItem";
            this.cMajorAMinorBlackNotesFlatsWhiteNotesNaturalsToolStripMenuItem.ShortcutKeyDisplayString = "3";
            this.cMajorAMinorBlackNotesFlatsWhiteNotesNaturalsToolStripMenuItem.Size = new System.Drawing.Size(389, 22);
            this.cMajorAMinorBlackNotesFlatsWhiteNotesNaturalsToolStripMenuItem.Text = "C Major/A Minor: Black &Notes=Flats/White Notes=Naturals";
            this.cMajorAMinorBlackNotesFlatsWhiteNotesNaturalsToolStripMenuItem.Click += new System.EventHandler(this.cMajorAMinorBlackNotesFlatsWhiteNotesNaturalsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(300, 6);
            // 
            // staffDisplayToolStripMenuItem
            // 
            this.staffDisplayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.grandStaffToolStripMenuItem,
            this.trebleClefToolStripMenuItem,
            this.bassClefToolStripMenuItem,
            this.sopranoClefToolStripMenuItem,
            this.mezzoSopranoClefToolStripMenuItem,
            this.altoClefToolStripMenuItem,
            this.tenorClefToolStripMenuItem,
            this.baritoneClefToolStripMenuItem});
            this.staffDisplayToolStripMenuItem.Name = "staffDisplayToolStripMenuItem";
            this.staffDisplayToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.staffDisplayToolStripMenuItem.Text = "S&taff Display";
            // 
            // grandStaffToolStripMenuItem
            // 
            this.grandStaffToolStripMenuItem.Name = "grandStaffToolStripMenuItem";
            this.grandStaffToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D1)));
            this.grandStaffToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.grandStaffToolStripMenuItem.Text = "&Grand Staff";
            this.grandStaffToolStripMenuItem.Click += new System.EventHandler(this.grandStaffToolStripMenuItem_Click);
            // 
            // trebleClefToolStripMenuItem
            // 
            this.trebleClefToolStripMenuItem.Name = "trebleClefToolStripMenuItem";
            this.trebleClefToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D2)));
            this.trebleClefToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.trebleClefToolStripMenuItem.Text = "&Treble Clef";
            this.trebleClefToolStripMenuItem.Click += new System.EventHandler(this.trebleClefToolStripMenuItem_Click);
            // 
            // bassClefToolStripMenuItem
            // 
            this.bassClefToolStripMenuItem.Name = "bassClefToolStripMenuItem";
            this.bassClefToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D3)));
            this.bassClefToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.bassClefToolStripMenuItem.Text = "&Bass Clef";
            this.bassClefToolStripMenuItem.Click += new System.EventHandler(this.bassClefToolStripMenuItem_Click);
            // 
            // sopranoClefToolStripMenuItem
            // 
            this.sopranoClefToolStripMenuItem.Name = "sopranoClefToolStripMenuItem";
            this.sopranoClefToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D4)));
            this.sopranoClefToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.sopranoClefToolStripMenuItem.Text = "&Soprano Clef";
            this.sopranoClefToolStripMenuItem.Click += new System.EventHandler(this.sopranoClefToolStripMenuItem_Click);
            // 
            // mezzoSopranoClefToolStripMenuItem
            // 
            this.mezzoSopranoClefToolStripMenuItem.Name = "mezzoSopranoClefToolStripMenuItem";
            this.mezzoSopranoClefToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D5)));
            this.mezzoSopranoClefToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.mezzoSopranoClefToolStripMenuItem.Text = "&Mezzo-Soprano Clef";
            this.mezzoSopranoClefToolStripMenuItem.Click += new System.EventHandler(this.mezzoSopranoClefToolStripMenuItem_Click);
            // 
            // altoClefToolStripMenuItem
            // 
            this.altoClefToolStripMenuItem.Name = "altoClefToolStripMenuItem";
            this.altoClefToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D6)));
            this.altoClefToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.altoClefToolStripMenuItem.Text = "&Alto Clef";
            this.altoClefToolStripMenuItem.Click += new System.EventHandler(this.altoClefToolStripMenuItem_Click);
            // 
            // tenorClefToolStripMenuItem
            // 
            this.tenorClefToolStripMenuItem.Name = "tenorClefToolStripMenuItem";
            this.tenorClefToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D7)));
            this.tenorClefToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.tenorClefToolStripMenuItem.Text = "T&enor Clef";
            this.tenorClefToolStripMenuItem.Click += new System.EventHandler(this.tenorClefToolStripMenuItem_Click);
            // 
            // baritoneClefToolStripMenuItem
            // 
            this.baritoneClefToolStripMenuItem.Name = "baritoneClefToolStripMenuItem";
            this.baritoneClefToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D8)));
            this.baritoneClefToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.baritoneClefToolStripMenuItem.Text = "Ba&ritone Clef";
            this.baritoneClefToolStripMenuItem.Click += new System.EventHandler(this.baritoneClefToolStripMenuItem_Click);
            // 
            // staffAboveKeyboardToolStripMenuItem
            // 
            this.staffAboveKeyboardToolStripMenuItem.CheckOnClick = true;
            this.staffAboveKeyboardToolStripMenuItem.Name = "staffAboveKeyboardToolStripMenuItem";
            this.staffAboveKeyboardToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Alt;
            this.staffAboveKeyboardToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.staffAboveKeyboardToolStripMenuItem.Text = "Staff Abo&ve Keyboard";
            this.staffAboveKeyboardToolStripMenuItem.Click += new System.EventHandler(this.staffAboveKeyboardToolStripMenuItem_Click);
            // 
            // freezeDisplayWithPedalToolStripMenuItem
            // 
            this.freezeDisplayWithPedalToolStripMenuItem.CheckOnClick = true;
            this.freezeDisplayWithPedalToolStripMenuItem.Name = "freezeDisplayWithPedalToolStripMenuItem";
            this.freezeDisplayWithPedalToolStripMenuItem.ShortcutKeyDisplayString = "F";
            this.freezeDisplayWithPedalToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.freezeDisplayWithPedalToolStripMenuItem.Text = "&Freeze Display with Pedal";
            this.freezeDisplayWithPedalToolStripMenuItem.Click += new System.EventHandler(this.freezeDisplayWithPedalToolStripMenuItem_Click);
            // 
            // toFreezeDisplayUseToolStripMenuItem
            // 
            this.toFreezeDisplayUseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.unaCordaMIDIController67ToolStripMenuItem,
            this.sostenutoMIDIController66ToolStripMenuItem,
            this.sustainMIDIController64ToolStripMenuItem});
            this.toFreezeDisplayUseToolStripMenuItem.Name = "toFreezeDisplayUseToolStripMenuItem";
            this.toFreezeDisplayUseToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.toFreezeDisplayUseToolStripMenuItem.Text = "To F&reeze Display, Use";
            // 
            // unaCordaMIDIController67ToolStripMenuItem
            // 
            this.unaCordaMIDIController67ToolStripMenuItem.Name = "unaCordaMIDIController67ToolStripMenuItem";
            this.unaCordaMIDIController67ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.D7)));
            this.unaCordaMIDIController67ToolStripMenuItem.Size = new System.Drawing.Size(294, 22);
            this.unaCordaMIDIController67ToolStripMenuItem.Text = "Una &Corda (MIDI Controller 67)";
            this.unaCordaMIDIController67ToolStripMenuItem.Click += new System.EventHandler(this.unaCordaMIDIController67ToolStripMenuItem_Click);
            // 
            // sostenutoMIDIController66ToolStripMenuItem
            // 
            this.sostenutoMIDIController66ToolStripMenuItem.Name = "sostenutoMIDIController66ToolStripMenuItem";
            this.sostenutoMIDIController66ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.D6)));
            this.sostenutoMIDIController66ToolStripMenuItem.Size = new System.Drawing.Size(294, 22);
            this.sostenutoMIDIController66ToolStripMenuItem.Text = "&Sostenuto (MIDI Controller 66)";
            this.sostenutoMIDIController66ToolStripMenuItem.Click += new System.EventHandler(this.sostenutoMIDIController66ToolStripMenuItem_Click);
            // 
            // sustainMIDIController64ToolStripMenuItem
            // 
            this.sustainMIDIController64ToolStripMenuItem.Name = "sustainMIDIController64ToolStripMenuItem";
            this.sustainMIDIController64ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.D4)));
            this.sustainMIDIController64ToolStripMenuItem.Size = new System.Drawing.Size(294, 22);
            this.sustainMIDIController64ToolStripMenuItem.Text = "S&ustain (MIDI Controller 64)";
            this.sustainMIDIController64ToolStripMenuItem.Click += new System.EventHandler(this.sustainMIDIController64ToolStripMenuItem_Click);
            // 
            // staffDisplayActiveToolStripMenuItem
            // 
            this.staffDisplayActiveToolStripMenuItem.CheckOnClick = true;
            this.staffDisplayActiveToolStripMenuItem.Name = "staffDisplayActiveToolStripMenuItem";
            this.staffDisplayActiveToolStripMenuItem.ShortcutKeyDisplayString = "D";
            this.staffDisplayActiveToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.staffDisplayActiveToolStripMenuItem.Text = "Staff &Display Active";
            this.staffDisplayActiveToolStripMenuItem.Click += new System.EventHandler(this.staffDisplayActiveToolStripMenuItem_Click);
            // 
            // keyboardDisplayActiveToolStripMenuItem
            // 
            this.keyboardDisplayActiveToolStripMenuItem.CheckOnClick = true;
            this.keyboardDisplayActiveToolStripMenuItem.Name = "keyboardDisplayActiveToolStripMenuItem";
            this.keyboardDisplayActiveToolStripMenuItem.ShortcutKeyDisplayString = "Tab";
            this.keyboardDisplayActiveToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.keyboardDisplayActiveToolStripMenuItem.Text = "Keyboard Dis&play Active";
            this.keyboardDisplayActiveToolStripMenuItem.Click += new System.EventHandler(this.keyboardDisplayActiveToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(300, 6);
            // 
            // showAnalysisToolStripMenuItem
            // 
            this.showAnalysisToolStripMenuItem.CheckOnClick = true;
            this.showAnalysisToolStripMenuItem.Name = "showAnalysisToolStripMenuItem";
            this.showAnalysisToolStripMenuItem.ShortcutKeyDisplayString = "A";
            this.showAnalysisToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.showAnalysisToolStripMenuItem.Text = "Show &Analysis";
            this.showAnalysisToolStripMenuItem.Click += new System.EventHandler(this.showAnalysisToolStripMenuItem_Click);
            // 
            // jazzChordAnalysisToolStripMenuItem
            // 
            this.jazzChordAnalysisToolStripMenuItem.CheckOnClick = true;
            this.jazzChordAnalysisToolStripMenuItem.Name = "jazzChordAnalysisToolStripMenuItem";
            this.jazzChordAnalysisToolStripMenuItem.ShortcutKeyDisplayString = "J";
            this.jazzChordAnalysisToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.jazzChordAnalysisToolStripMenuItem.Text = "&Jazz Chord Analysis";
            this.jazzChordAnalysisToolStripMenuItem.Click += new System.EventHandler(this.jazzChordAnalysisToolStripMenuItem_Click);
            // 
            // alternativeEnharmonicDisplayToolStripMenuItem
            // 
            this.alternativeEnharmonicDisplayToolStripMenuItem.Name = "alternativeEnharmonicDisplayToolStripMenuItem";
            this.alternativeEnharmonicDisplayToolStripMenuItem.ShortcutKeyDisplayString = "E";
            this.alternativeEnharmonicDisplayToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.alternativeEnharmonicDisplayToolStripMenuItem.Text = "Alternative &Enharmonic Display";
            this.alternativeEnharmonicDisplayToolStripMenuItem.Click += new System.EventHandler(this.alternativeEnharmonicDisplayToolStripMenuItem_Click);
            // 
            // alternativeEnahrmonicDisplayToolStripMenuItem
            // 
            this.alternativeEnahrmonicDisplayToolStripMenuItem.Name = "alternativeEnahrmonicDisplayToolStripMenuItem";
            this.alternativeEnahrmonicDisplayToolStripMenuItem.ShortcutKeyDisplayString = "Shift + E";
            this.alternativeEnahrmonicDisplayToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.alternativeEnahrmonicDisplayToolStripMenuItem.Text = "Alternative Enahrmonic Display";
            this.alternativeEnahrmonicDisplayToolStripMenuItem.Visible = false;
            this.alternativeEnahrmonicDisplayToolStripMenuItem.Click += new System.EventHandler(this.alternativeEnharmonicDisplayToolStripMenuItem_Click);
            // 
            // deleteLastNoteToolStripMenuItem
            // 
            this.deleteLastNoteToolStripMenuItem.Name = "deleteLastNoteToolStripMenuItem";
            this.deleteLastNoteToolStripMenuItem.ShortcutKeyDisplayString = "Del";
            this.deleteLastNoteToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            this.deleteLastNoteToolStripMenuItem.Text = "De&lete Last Note";
            this.deleteLastNoteToolStripMenuItem.Click += new System.EventHandler(this.deleteLastNoteToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fullScreenToolStripMenuItem,
            this.exitFullScreenToolStripMenuItem});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.windowToolStripMenuItem.Text = "&Window";
            // 
            // fullScreenToolStripMenuItem
            // 
            this.fullScreenToolStripMenuItem.Name = "fullScreenToolStripMenuItem";
            this.fullScreenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control)));
            this.fullScreenToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.fullScreenToolStripMenuItem.Text = "&Full Screen";
            this.fullScreenToolStripMenuItem.Click += new System.EventHandler(this.fullScreenToolStripMenuItem_Click);
            // 
            // exitFullScreenToolStripMenuItem
            // 
            this.exitFullScreenToolStripMenuItem.Enabled = false;
            this.exitFullScreenToolStripMenuItem.Name = "exitFullScreenToolStripMenuItem";
            this.exitFullScreenToolStripMenuItem.ShortcutKeyDisplayString = "Esc";
            this.exitFullScreenToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.exitFullScreenToolStripMenuItem.Text = "&Exit Full Screen";
            this.exitFullScreenToolStripMenuItem.Click += new System.EventHandler(this.exitFullScreenToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.internetMIDIHelpToolStripMenuItem,
            this.toolStripSeparator7,
            this.visitTWWebsiteMenuItem,
            this.contactTWMenuItem,
            this.toolStripSeparator5,
            this.aboutInternetMIDIToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // internetMIDIHelpToolStripMenuItem
            // 
            this.internetMIDIHelpToolStripMenuItem.Name = "internetMIDIHelpToolStripMenuItem";
            this.internetMIDIHelpToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.internetMIDIHelpToolStripMenuItem.Text = "Internet MIDI &Help";
            this.internetMIDIHelpToolStripMenuItem.Click += new System.EventHandler(this.internetMIDIHelpToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(236, 6);
            // 
            // visitTWWebsiteMenuItem
            // 
            this.visitTWWebsiteMenuItem.Name = "visitTWWebsiteMenuItem";
            this.visitTWWebsiteMenuItem.Size = new System.Drawing.Size(239, 22);
            this.visitTWWebsiteMenuItem.Text = "&Visit MelreLio\'s Website";
            this.visitTWWebsiteMenuItem.Click += new System.EventHandler(this.visitTWWebsiteMenuItem_Click);
            // 
            // contactTWMenuItem
            // 
            this.contactTWMenuItem.Name = "contactTWMenuItem";
            this.contactTWMenuItem.Size = new System.Drawing.Size(239, 22);
            this.contactTWMenuItem.Text = "&Contact MelreLio Technologies";
            this.contactTWMenuItem.Click += new System.EventHandler(this.contactTWMenuItem_Click);
            //
            // flickerFreePanel1
            // 
            this.flickerFreePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flickerFreePanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flickerFreePanel1.BackColor = System.Drawing.Color.White;
            this.flickerFreePanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("flickerFreePanel1.BackgroundImage")));
            this.flickerFreePanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.flickerFreePanel1.Controls.Add(this.internetOutLightPictureBox);
            this.flickerFreePanel1.Controls.Add(this.cameraPictureBox);
            this.flickerFreePanel1.Controls.Add(this.micPictureBox);
            this.flickerFreePanel1.Controls.Add(this.ClassroomMaestroButton);
            this.flickerFreePanel1.Controls.Add(this.onlineStatusLight);            
            this.flickerFreePanel1.Controls.Add(this.DelayText);
            this.flickerFreePanel1.Controls.Add(this.delayTextBox);            
            this.flickerFreePanel1.Controls.Add(this.ScaleVelocitiesText);
            this.flickerFreePanel1.Controls.Add(this.ScaleVelocitiesSlider);
            this.flickerFreePanel1.Controls.Add(this.DelaySlider);
            this.flickerFreePanel1.Controls.Add(this.delayUpDownButton);
            this.flickerFreePanel1.Controls.Add(this.PerformButton);
            this.flickerFreePanel1.Controls.Add(this.DiagnosticButton);
            this.flickerFreePanel1.Controls.Add(this.InternetSetupButton);
            this.flickerFreePanel1.Controls.Add(this.MIDISetupButton);
            this.flickerFreePanel1.Controls.Add(this.internetInLightPictureBox);
            this.flickerFreePanel1.Controls.Add(this.WindowFrameUpperRight);
            this.flickerFreePanel1.Controls.Add(this.WindowFrameUpperLeft);
            this.flickerFreePanel1.Location = new System.Drawing.Point(0, 25);
            this.flickerFreePanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flickerFreePanel1.Name = "flickerFreePanel1";
            this.flickerFreePanel1.Size = new System.Drawing.Size(991, 46);
            this.flickerFreePanel1.TabIndex = 9;
            // 
            // internetOutLightPictureBox
            // 
            this.internetOutLightPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.internetOutLightPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.internetOutLightPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.internetOutLightPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("internetOutLightPictureBox.Image")));
            this.internetOutLightPictureBox.Location = new System.Drawing.Point(939, 4);
            this.internetOutLightPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.internetOutLightPictureBox.Name = "internetOutLightPictureBox";
            this.internetOutLightPictureBox.Size = new System.Drawing.Size(42, 39);
            this.internetOutLightPictureBox.TabIndex = 36;
            this.internetOutLightPictureBox.TabStop = false;
            this.toolTip.SetToolTip(this.internetOutLightPictureBox, "MIDI Transmission Indicator: Shows the flow of outgoing MIDI and communications d" +
                    "ata.");
            this.internetOutLightPictureBox.MouseLeave += new System.EventHandler(this.internetOutLightPictureBox_MouseLeave);
            this.internetOutLightPictureBox.Click += new System.EventHandler(this.internetOutLightPictureBox_Click);
            this.internetOutLightPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.internetOutLightPictureBox_MouseDown);
            // 
            // cameraPictureBox
            // 
            this.cameraPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.cameraPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("cameraPictureBox.Image")));
            this.cameraPictureBox.Location = new System.Drawing.Point(154, 1);
            this.cameraPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.cameraPictureBox.Name = "cameraPictureBox";
            this.cameraPictureBox.Size = new System.Drawing.Size(48, 44);
            this.cameraPictureBox.TabIndex = 35;
            this.cameraPictureBox.TabStop = false;
            this.toolTip.SetToolTip(this.cameraPictureBox, "Camera Control Indicator: Shows the status of the camera(s). Click to change. Alt" +
                    "-click to switch camera input.");
            this.cameraPictureBox.MouseLeave += new System.EventHandler(this.cameraPictureBox_MouseLeave);
            this.cameraPictureBox.Click += new System.EventHandler(this.cameraPictureBox_Click);
            this.cameraPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cameraPictureBox_MouseDown);
            this.cameraPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cameraPictureBox_MouseUp);
            // 
            // micPictureBox
            // 
            this.micPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.micPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("micPictureBox.Image")));
            this.micPictureBox.Location = new System.Drawing.Point(106, 1);
            this.micPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.micPictureBox.Name = "micPictureBox";
            this.micPictureBox.Size = new System.Drawing.Size(48, 44);
            this.micPictureBox.TabIndex = 34;
            this.micPictureBox.TabStop = false;
            this.toolTip.SetToolTip(this.micPictureBox, "Microphone Control Indicator: Shows the status of the microphone. Click to chang" +
                    "e. Alt-click to lock.");
            this.micPictureBox.MouseLeave += new System.EventHandler(this.micPictureBox_MouseLeave);
            this.micPictureBox.Click += new System.EventHandler(this.micPictureBox_Click);
            this.micPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.micPictureBox_MouseDown);
            this.micPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.micPictureBox_MouseUp);
            // 
            // ClassroomMaestroButton
            // 
            this.ClassroomMaestroButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.ClassroomMaestroButton.BackColor = System.Drawing.Color.Transparent;
            this.ClassroomMaestroButton.Image = ((System.Drawing.Image)(resources.GetObject("ClassroomMaestroButton.Image")));
            this.ClassroomMaestroButton.Location = new System.Drawing.Point(563, 1);
            this.ClassroomMaestroButton.Margin = new System.Windows.Forms.Padding(0);
            this.ClassroomMaestroButton.Name = "ClassroomMaestroButton";
            this.ClassroomMaestroButton.Size = new System.Drawing.Size(47, 44);
            this.ClassroomMaestroButton.TabIndex = 31;
            this.ClassroomMaestroButton.TabStop = false;
            this.toolTip.SetToolTip(this.ClassroomMaestroButton, "Classroom Maestro View: Click to change to this view.");
            this.ClassroomMaestroButton.MouseLeave += new System.EventHandler(this.ClassroomMaestroButton_MouseLeave);
            this.ClassroomMaestroButton.Click += new System.EventHandler(this.ClassroomMaestroButton_Click);
            this.ClassroomMaestroButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassroomMaestroButton_MouseDown);
            // 
            // onlineStatusLight
            // 
            this.onlineStatusLight.BackColor = System.Drawing.Color.Transparent;
            this.onlineStatusLight.Image = ((System.Drawing.Image)(resources.GetObject("onlineStatusLight.Image")));
            this.onlineStatusLight.Location = new System.Drawing.Point(213, 0);
            this.onlineStatusLight.Margin = new System.Windows.Forms.Padding(0);
            this.onlineStatusLight.Name = "onlineStatusLight";
            this.onlineStatusLight.Size = new System.Drawing.Size(148, 46);
            this.onlineStatusLight.TabIndex = 30;
            this.onlineStatusLight.TabStop = false;
            this.toolTip.SetToolTip(this.onlineStatusLight, "Connection Status Indicator: Shows the status of the current Internet MIDI conne" +
                    "ction.");
            // 
            // DelayText
            // 
            this.DelayText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DelayText.BackColor = System.Drawing.Color.White;
            this.DelayText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.DelayText.Image = ((System.Drawing.Image)(resources.GetObject("DelayText.Image")));
            this.DelayText.Location = new System.Drawing.Point(847, 0);
            this.DelayText.Name = "DelayText";
            this.DelayText.Size = new System.Drawing.Size(66, 23);
            this.DelayText.TabIndex = 27;
            this.DelayText.Text = "100 ms";
            this.DelayText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DelayText.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DelayText_MouseDoubleClick);
            // 
            // delayTextBox
            // 
            this.delayTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.delayTextBox.Location = new System.Drawing.Point(849, 2);
            this.delayTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.delayTextBox.Name = "delayTextBox";
            this.delayTextBox.Size = new System.Drawing.Size(63, 20);
            this.delayTextBox.TabIndex = 29;
            this.delayTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.delayTextBox_KeyPress);
            // 
            // ScaleVelocitiesText
            // 
            this.ScaleVelocitiesText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ScaleVelocitiesText.BackColor = System.Drawing.Color.White;
            this.ScaleVelocitiesText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ScaleVelocitiesText.Image = ((System.Drawing.Image)(resources.GetObject("ScaleVelocitiesText.Image")));
            this.ScaleVelocitiesText.Location = new System.Drawing.Point(848, 22);
            this.ScaleVelocitiesText.Margin = new System.Windows.Forms.Padding(0);
            this.ScaleVelocitiesText.Name = "ScaleVelocitiesText";
            this.ScaleVelocitiesText.Size = new System.Drawing.Size(61, 20);
            this.ScaleVelocitiesText.TabIndex = 28;
            this.ScaleVelocitiesText.Text = "100 %";
            this.ScaleVelocitiesText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ScaleVelocitiesSlider
            // 
            this.ScaleVelocitiesSlider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ScaleVelocitiesSlider.BackColor = System.Drawing.Color.Transparent;
            this.ScaleVelocitiesSlider.BorderColor = System.Drawing.Color.Transparent;
            this.ScaleVelocitiesSlider.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ScaleVelocitiesSlider.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.ScaleVelocitiesSlider.IndentHeight = 6;
            this.ScaleVelocitiesSlider.Location = new System.Drawing.Point(617, 18);
            this.ScaleVelocitiesSlider.Margin = new System.Windows.Forms.Padding(0);
            this.ScaleVelocitiesSlider.Maximum = 200;
            this.ScaleVelocitiesSlider.Minimum = 0;
            this.ScaleVelocitiesSlider.Name = "ScaleVelocitiesSlider";
            this.ScaleVelocitiesSlider.Size = new System.Drawing.Size(230, 25);
            this.ScaleVelocitiesSlider.TabIndex = 22;
            this.ScaleVelocitiesSlider.TabStop = false;
            this.ScaleVelocitiesSlider.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.ScaleVelocitiesSlider.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.ScaleVelocitiesSlider.TickHeight = 1;
            this.ScaleVelocitiesSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip.SetToolTip(this.ScaleVelocitiesSlider, "Velocity Adjustment Slider: Drag to make the remote MIDI instrument sound louder " +
                    "or softer.");
            this.ScaleVelocitiesSlider.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.ScaleVelocitiesSlider.TrackerSize = new System.Drawing.Size(13, 13);
            this.ScaleVelocitiesSlider.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.ScaleVelocitiesSlider.TrackLineHeight = 3;
            this.ScaleVelocitiesSlider.Value = 100;
            this.ScaleVelocitiesSlider.ValueChanged += new EConTech.Windows.MACUI.ValueChangedHandler(this.ScaleVelocitiesSlider_ValueChanged);
            // 
            // DelaySlider
            // 
            this.DelaySlider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DelaySlider.BackColor = System.Drawing.Color.Transparent;
            this.DelaySlider.BorderColor = System.Drawing.Color.Transparent;
            this.DelaySlider.CausesValidation = false;
            this.DelaySlider.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.DelaySlider.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.DelaySlider.IndentHeight = 6;
            this.DelaySlider.LargeChange = 1;
            this.DelaySlider.Location = new System.Drawing.Point(616, -1);
            this.DelaySlider.Margin = new System.Windows.Forms.Padding(0);
            this.DelaySlider.Maximum = 2000;
            this.DelaySlider.Minimum = 0;
            this.DelaySlider.Name = "DelaySlider";
            this.DelaySlider.Size = new System.Drawing.Size(230, 25);
            this.DelaySlider.TabIndex = 0;
            this.DelaySlider.TabStop = false;
            this.DelaySlider.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.DelaySlider.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.DelaySlider.TickFrequency = 10;
            this.DelaySlider.TickHeight = 1;
            this.DelaySlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip.SetToolTip(this.DelaySlider, "Internet Buffer Adjustment Slider: Drag to change the amount of delay.");
            this.DelaySlider.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.DelaySlider.TrackerSize = new System.Drawing.Size(13, 13);
            this.DelaySlider.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.DelaySlider.TrackLineHeight = 3;
            this.DelaySlider.Value = 100;
            this.DelaySlider.ValueChanged += new EConTech.Windows.MACUI.ValueChangedHandler(this.DelaySlider_ValueChanged);
            this.DelaySlider.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DelaySlider_MouseClick);
            this.DelaySlider.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DelaySlider_KeyPress);            
            // 
            // delayUpDownButton
            // 
            this.delayUpDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.delayUpDownButton.Location = new System.Drawing.Point(912, 2);
            this.delayUpDownButton.Margin = new System.Windows.Forms.Padding(0);
            this.delayUpDownButton.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.delayUpDownButton.Name = "delayUpDownButton";
            this.delayUpDownButton.Size = new System.Drawing.Size(18, 20);
            this.delayUpDownButton.TabIndex = 32;
            this.toolTip.SetToolTip(this.delayUpDownButton, "Internet Buffer Adjustment Button: Click to change the amount of delay.");
            this.delayUpDownButton.ValueChanged += new System.EventHandler(this.delayUpDownButton_ValueChanged);
            // 
            // PerformButton
            // 
            this.PerformButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.PerformButton.BackColor = System.Drawing.Color.Transparent;
            this.PerformButton.Image = ((System.Drawing.Image)(resources.GetObject("PerformButton.Image")));
            this.PerformButton.Location = new System.Drawing.Point(516, 1);
            this.PerformButton.Margin = new System.Windows.Forms.Padding(0);
            this.PerformButton.Name = "PerformButton";
            this.PerformButton.Size = new System.Drawing.Size(48, 44);
            this.PerformButton.TabIndex = 13;
            this.PerformButton.TabStop = false;
            this.toolTip.SetToolTip(this.PerformButton, "Perform View: Click to change to this view.");
            this.PerformButton.MouseLeave += new System.EventHandler(this.PerformButton_MouseLeave);
            this.PerformButton.Click += new System.EventHandler(this.PerformButton_Click);
            this.PerformButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PerformButton_MouseDown);
            // 
            // DiagnosticButton
            // 
            this.DiagnosticButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.DiagnosticButton.BackColor = System.Drawing.Color.Transparent;
            this.DiagnosticButton.Image = ((System.Drawing.Image)(resources.GetObject("DiagnosticButton.Image")));
            this.DiagnosticButton.Location = new System.Drawing.Point(472, 1);
            this.DiagnosticButton.Margin = new System.Windows.Forms.Padding(0);
            this.DiagnosticButton.Name = "DiagnosticButton";
            this.DiagnosticButton.Size = new System.Drawing.Size(45, 44);
            this.DiagnosticButton.TabIndex = 12;
            this.DiagnosticButton.TabStop = false;
            this.toolTip.SetToolTip(this.DiagnosticButton, "Diagnostic View: Click to change to this view.");
            this.DiagnosticButton.MouseLeave += new System.EventHandler(this.DiagnosticButton_MouseLeave);
            this.DiagnosticButton.Click += new System.EventHandler(this.DiagnosticButton_Click);
            this.DiagnosticButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DiagnosticButton_MouseDown);
            // 
            // InternetSetupButton
            // 
            this.InternetSetupButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.InternetSetupButton.BackColor = System.Drawing.Color.Transparent;
            this.InternetSetupButton.Image = ((System.Drawing.Image)(resources.GetObject("InternetSetupButton.Image")));
            this.InternetSetupButton.Location = new System.Drawing.Point(422, 1);
            this.InternetSetupButton.Margin = new System.Windows.Forms.Padding(0);
            this.InternetSetupButton.Name = "InternetSetupButton";
            this.InternetSetupButton.Size = new System.Drawing.Size(51, 44);
            this.InternetSetupButton.TabIndex = 11;
            this.InternetSetupButton.TabStop = false;
            this.toolTip.SetToolTip(this.InternetSetupButton, "Internet Connection View: Click to change to this view.");
            this.InternetSetupButton.MouseLeave += new System.EventHandler(this.InternetSetupButton_MouseLeave);
            this.InternetSetupButton.Click += new System.EventHandler(this.InternetSetupButton_Click);
            this.InternetSetupButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InternetSetupButton_MouseDown);
            // 
            // MIDISetupButton
            // 
            this.MIDISetupButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.MIDISetupButton.BackColor = System.Drawing.Color.Transparent;
            this.MIDISetupButton.Image = ((System.Drawing.Image)(resources.GetObject("MIDISetupButton.Image")));
            this.MIDISetupButton.Location = new System.Drawing.Point(370, 1);
            this.MIDISetupButton.Margin = new System.Windows.Forms.Padding(0);
            this.MIDISetupButton.Name = "MIDISetupButton";
            this.MIDISetupButton.Size = new System.Drawing.Size(52, 44);
            this.MIDISetupButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MIDISetupButton.TabIndex = 10;
            this.MIDISetupButton.TabStop = false;
            this.toolTip.SetToolTip(this.MIDISetupButton, "MIDI Setup View: Click to change to this view.");
            this.MIDISetupButton.MouseLeave += new System.EventHandler(this.MIDISetupButton_MouseLeave);
            this.MIDISetupButton.Click += new System.EventHandler(this.MIDISetupButton_Click);
        }

    }
}
