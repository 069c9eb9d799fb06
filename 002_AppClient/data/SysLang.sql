-- SysLang: the texts that every form, message box and shared caption takes (AppCommon.GetText,
-- SetText, FrmMessBox), read at start with "select * from SysLang where langid=...".
--   langid   language; L003 = English (the default, SystemSet.SysLang)
--   frm      form Name, or 'Control' (shared texts C00xx) or 'FrmMessBox' (messages M00xx, titles T000x)
--   cname    control name, form name (the caption row) or text number
--   ctext    text; for C0012, C0013, C0029 and C0049 a list "name|text;name|text" for SetLableText
--   tptext   tooltip; lbltext  sub-label texts "name|text;..." of IText controls
--   texttype 2 = message or shared text; 1 = a form's own text
--   ctype    kind of row: 'MessageBox' for texttype 2 (as FrmLanguageSetb adds them), 'Form' for captions
-- The grid's SelectBox column is not stored: DbOleCtrl.ExecSql(sql, true) adds it.
CREATE TABLE SysLang (
    langid   TEXT,
    frm      TEXT,
    cname    TEXT,
    ctext    TEXT,
    tptext   TEXT,
    lbltext  TEXT,
    texttype INTEGER,
    ctype    TEXT
);

-- Shared texts (AppCommon.GetText(textNo)).
INSERT INTO SysLang (langid, frm, cname, ctext, texttype, ctype) VALUES
('L003', 'Control', 'C0011', 'Mixer Gain', 2, 'MessageBox'),
('L003', 'Control', 'C0012', 'NoiseGate|Noise Gate;IPEQ|PEQ;Delay|Delay;Gain|Gain;Mute|Mute', 2, 'MessageBox'),
('L003', 'Control', 'C0013', 'Limiter|Limiter;OPEQ|PEQ;Delay|Delay;Gain|Gain;Mute|Mute', 2, 'MessageBox'),
('L003', 'Control', 'C0014', ' Curve Preset', 2, 'MessageBox'),
('L003', 'Control', 'C0015', 'Unit offline:', 2, 'MessageBox'),
('L003', 'Control', 'C0016', 'Date', 2, 'MessageBox'),
('L003', 'Control', 'C0017', 'Inputs', 2, 'MessageBox'),
('L003', 'Control', 'C0018', 'Input', 2, 'MessageBox'),
('L003', 'Control', 'C0019', 'Output', 2, 'MessageBox'),
('L003', 'Control', 'C0020', 'Format', 2, 'MessageBox'),
('L003', 'Control', 'C0021', 'Channel Ganging', 2, 'MessageBox'),
('L003', 'Control', 'C0022', 'Input And Output Labels', 2, 'MessageBox'),
('L003', 'Control', 'C0023', 'Clear Input Gains', 2, 'MessageBox'),
('L003', 'Control', 'C0024', 'Clear Output Gains', 2, 'MessageBox'),
('L003', 'Control', 'C0025', '0:Factory Default', 2, 'MessageBox'),
('L003', 'Control', 'C0026', ':Default', 2, 'MessageBox'),
('L003', 'Control', 'C0027', 'Memory No:', 2, 'MessageBox'),
('L003', 'Control', 'C0028', 'Device Name:', 2, 'MessageBox'),
('L003', 'Control', 'C0029', 'btn_Bypass|BYPASS;qText|Set the filter type to', 2, 'MessageBox'),
('L003', 'Control', 'C0030', 'Preset ', 2, 'MessageBox'),
('L003', 'Control', 'C0032', 'HPF', 2, 'MessageBox'),
('L003', 'Control', 'C0033', 'LPF', 2, 'MessageBox'),
('L003', 'Control', 'C0034', 'Gain', 2, 'MessageBox'),
('L003', 'Control', 'C0035', 'Noise Gate', 2, 'MessageBox'),
('L003', 'Control', 'C0036', 'PEQ', 2, 'MessageBox'),
('L003', 'Control', 'C0037', 'Delay', 2, 'MessageBox'),
('L003', 'Control', 'C0038', 'X-Over', 2, 'MessageBox'),
('L003', 'Control', 'C0039', 'Compressor', 2, 'MessageBox'),
('L003', 'Control', 'C0040', 'Limiter', 2, 'MessageBox'),
('L003', 'Control', 'C0041', 'Please select a source channel:', 2, 'MessageBox'),
('L003', 'Control', 'C0042', 'Please select target channels:', 2, 'MessageBox'),
('L003', 'Control', 'C0043', 'Ratio', 2, 'MessageBox'),
('L003', 'Control', 'C0044', 'Attack', 2, 'MessageBox'),
('L003', 'Control', 'C0045', 'Release', 2, 'MessageBox'),
('L003', 'Control', 'C0046', 'Knee', 2, 'MessageBox'),
('L003', 'Control', 'C0047', 'Threshold', 2, 'MessageBox'),
('L003', 'Control', 'C0048', 'Bypass', 2, 'MessageBox'),
('L003', 'Control', 'C0049', 'lbl_Ratio|Ratio:;lbl_Hold|Hold:;lbl_Attack|Attack:;lbl_Release|Release:;lbl_Knee|Knee:;lbl_Thrd|Thrd:;btn_ByPass|Bypass', 2, 'MessageBox'),
('L003', 'Control', 'C0050', 'Limiter', 2, 'MessageBox'),
('L003', 'Control', 'C0051', 'Input Gain', 2, 'MessageBox'),
('L003', 'Control', 'C0052', 'Output Gain', 2, 'MessageBox'),
('L003', 'Control', 'C0053', 'Noise Gate', 2, 'MessageBox'),
('L003', 'Control', 'C0054', 'Comp/Limiter', 2, 'MessageBox'),
('L003', 'Control', 'C0055', 'Step ', 2, 'MessageBox'),
('L003', 'Control', 'C0057', 'Please wait', 2, 'MessageBox');

-- Message texts and titles (FrmMessBox, AppCommon.Show*).
INSERT INTO SysLang (langid, frm, cname, ctext, texttype, ctype) VALUES
('L003', 'FrmMessBox', 'T0001', 'Tips', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'T0002', 'Question', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'T0003', 'Warning', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0004', 'The serial port could not be opened.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0005', 'Please enter a name.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0007', 'This memory is already used. Overwrite it?', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0010', 'The preset has been deleted.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0013', 'The preset file does not exist.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0015', 'Please select a serial port.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0024', 'The preset has been stored.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0025', 'The presets could not be loaded: ', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0026', 'This preset is empty.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0027', 'The preset could not be recalled: ', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0028', 'The preset is also cleared from the unit''s memory. Continue?', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0029', 'Please select at least one unit.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0030', 'Memories 0 and 1 cannot be changed.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0031', 'This memory is empty.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0032', 'Delete the selected memory?', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0033', 'This is the boot or current memory. Delete it anyway?', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0034', 'The boot memory has been set.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0035', 'Clear every memory except 0 and 1?', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0036', 'The memories have been cleared.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0037', 'The name must not contain Chinese characters.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0038', 'Please enter a preset name.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0039', 'Reset the EQ bands to their defaults?', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0040', 'No unit was found. Please select the unit type.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0041', 'Cancel and remove the units added now?', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0042', 'The unit will be given a new address. Continue?', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0043', 'This unit type is not supported.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0044', 'No unit has been added.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0045', 'A unit with this key is already in the project.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0046', 'This unit is already in the project.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0047', 'The unit did not confirm its new address.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0048', 'The address has been changed. Add another unit?', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0054', 'Parameters are still being sent. Close anyway?', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0055', 'Please select at least one target channel.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0056', 'Delete the selected preset?', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0057', 'A preset with this name already exists.', 2, 'MessageBox'),
('L003', 'FrmMessBox', 'M0058', 'Another memory already has this name.', 2, 'MessageBox');

-- Captions of the wizard pages: FrmBiultNet's title is "Step n：" + GetText(page Name, page Name).
INSERT INTO SysLang (langid, frm, cname, ctext, texttype, ctype) VALUES
('L003', 'FrmPortSelecta', 'FrmPortSelecta', 'Please select a serial port', 1, 'Form'),
('L003', 'FrmSelectUnit', 'FrmSelectUnit', 'Select a unit type', 1, 'Form'),
('L003', 'FrmRoutea', 'FrmRoutea', 'Set the routing', 1, 'Form'),
('L003', 'FrmDevName', 'FrmDevName', 'Please enter the new device names.', 1, 'Form');
