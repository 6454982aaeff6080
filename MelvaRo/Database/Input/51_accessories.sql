-- The accessories screen's data, for both brands. Each accessory (Accessory_Ref.Accessory names
-- the screen's combos cbo<Attribute>_<Accessory>) has a manufacturer/model list of its own
-- (AccNonDependentAttr) and lists that follow the model (Acc<Attribute>_L). Model 101 is "None",
-- 100 "Other" (typed in). Attribute ids 210 to 214 are the accessory attributes.
ALTER TABLE AccType_Ref ADD COLUMN LanguageID INT;
CREATE TABLE [AccPstnFb_Ref] ([PstnFbID] INT, [PstnFb] TEXT COLLATE NOCASE, [PstnFbPrintDesc] TEXT COLLATE NOCASE, [Rank] INT, [LanguageID] INT);
CREATE TABLE [AccMfgandModel_L] ([MfgandModelID] INT, [AccessoryID] INT, [BrandID] INT, [PstnFbID] INT);
CREATE TABLE [AccType_L] ([TypeID] INT, [AccessoryID] INT, [BrandID] INT, [MfgandModelID] INT);
CREATE TABLE [AccEnclosure_L] ([EnclosureID] INT, [AccessoryID] INT, [BrandID] INT, [MfgandModelID] INT);
CREATE TABLE [AccVoltage_L] ([VoltageID] INT, [AccessoryID] INT, [BrandID] INT, [MfgandModelID] INT);

INSERT INTO Accessory_Ref (AccessoryID, Accessory, AccessoryDesc, Rank) VALUES
 (101, 'Pstnr', 'Positioner', 1), (102, 'Slnd', 'Solenoid Valve', 2), (110, 'LmtSw', 'Limit Switch', 3), (104, 'PosInd', 'Position Indicator', 6),
 (111, 'TorqueLmtSw', 'Torque Limit Switch', 4), (113, 'Heater', 'Heater', 5);
INSERT INTO Attributes (AttributeID, AttributeColName, AttributeIDColName, AttributeDesc, ResourceName) VALUES
 (210, 'MfgandModel', 'MfgandModelID', 'Manufacturer and Model', 'MfgandModel'),
 (211, 'Type', 'TypeID', 'Type', 'Type'),
 (212, 'Enclosure', 'EnclosureID', 'Enclosure', 'Enclosure'),
 (213, 'PstnFb', 'PstnFbID', 'Position Feedback', 'PstnFb'),
 (214, 'Voltage', 'VoltageID', 'Voltage', 'Voltage');
INSERT INTO AccConfig (AttributeID) VALUES (210), (211), (212), (213), (214);

-- Which attributes each accessory shows, and the one each follows (-1: a list of its own).
WITH d(acc, attr, dep, depcol) AS (VALUES
  (101, 210, -1, NULL), (101, 211, 210, 'MfgandModelID'), (101, 212, 210, 'MfgandModelID'), (101, 213, -1, NULL),
  (102, 210, -1, NULL), (102, 211, 210, 'MfgandModelID'), (102, 214, 210, 'MfgandModelID'),
  (110, 210, -1, NULL), (110, 211, 210, 'MfgandModelID'), (110, 212, 210, 'MfgandModelID'),
  (111, 210, -1, NULL), (113, 210, -1, NULL), (104, 210, 213, 'PstnFbID')),
 b(id) AS (VALUES (101), (102))
INSERT INTO Acc_Dependency (AccessoryID, AttributeID, BrandID, DependentAttrID, DependentAttrIDColName)
 SELECT d.acc, d.attr, b.id, d.dep, d.depcol FROM d, b;

INSERT INTO AccMfgandModel_Ref (MfgandModelID, MfgandModel, MfgandModelPrintDesc, Rank, LanguageID) VALUES
 (101, 'None', 'None', 1, 1), (102, 'PD-60 digital positioner', 'PD-60 digital positioner, HART', 2, 1),
 (104, 'PA-20 pneumatic positioner', 'PA-20 pneumatic positioner', 3, 1),
 (105, 'LS-2 mechanical switch box', 'LS-2 mechanical switch box', 4, 1),
 (106, 'LS-P proximity switch box', 'LS-P proximity switch box', 5, 1),
 (108, 'SV-3 3/2-way solenoid', 'SV-3 3/2-way solenoid valve', 6, 1),
 (109, 'SV-5 5/2-way solenoid', 'SV-5 5/2-way solenoid valve', 7, 1),
 (110, 'Integral torque switches', 'Integral torque switches', 8, 1),
 (114, 'PT-4 position transmitter', 'PT-4 position transmitter 4-20 mA', 10, 1),
 (115, 'PI-1 dome indicator', 'PI-1 dome position indicator', 11, 1),
 (103, 'Space heater 30 W', 'Anti-condensation space heater, 30 W', 9, 1),
 (100, 'Other', 'Other', 99, 1);
WITH v(acc, model) AS (VALUES
  (101, 101), (101, 102), (101, 104), (101, 100), (102, 101), (102, 108), (102, 109), (102, 100),
  (110, 101), (110, 105), (110, 106), (110, 100), (111, 101), (111, 110), (111, 100), (113, 101), (113, 103), (113, 100)),
 b(id) AS (VALUES (101), (102))
INSERT INTO AccNonDependentAttr (AccessoryID, AttributeID, BrandID, AttrValueID)
 SELECT v.acc, 210, b.id, v.model FROM v, b;

INSERT INTO AccPstnFb_Ref (PstnFbID, PstnFb, PstnFbPrintDesc, Rank, LanguageID) VALUES
 (101, 'None', 'None', 1, 1), (102, 'Limit switches', 'Integral limit switches', 2, 1),
 (103, 'Transmitter 4-20 mA', 'Position transmitter 4-20 mA', 3, 1);
INSERT INTO AccNonDependentAttr (AccessoryID, AttributeID, BrandID, AttrValueID) VALUES
 (101, 213, 101, 101), (101, 213, 101, 102), (101, 213, 101, 103),
 (101, 213, 102, 101), (101, 213, 102, 102), (101, 213, 102, 103);

-- The position indicator's models follow the positioner's position feedback (any feedback here).
INSERT INTO AccMfgandModel_L (AccessoryID, BrandID, PstnFbID, MfgandModelID) VALUES
 (104, -1, -1, 101), (104, -1, -1, 114), (104, -1, -1, 115), (104, -1, -1, 100);
-- Positions: the limit switch's, and the fail position (ActFailPosition_Ref ids) that the
-- actuator sizing sheet prints for a brand 101 spring-return item.
INSERT INTO AccPosition_Ref (PositionID, Position, PositionPrintDesc, Rank, LanguageID) VALUES
 (101, 'Open', 'Open', 1, 1), (102, 'Close', 'Close', 2, 1), (103, 'In Place', 'In Place', 3, 1);
INSERT INTO AccType_Ref (TypeID, Type, TypePrintDesc, Rank, LanguageID) VALUES
 (101, 'Single acting', 'Single acting', 1, 1), (102, 'Double acting', 'Double acting', 2, 1),
 (103, 'SPDT mechanical', 'SPDT mechanical switches', 3, 1), (104, 'Inductive proximity', 'Inductive proximity sensors', 4, 1),
 (105, '3/2-way', '3/2-way', 5, 1), (106, '5/2-way', '5/2-way', 6, 1);
INSERT INTO AccType_L (AccessoryID, BrandID, MfgandModelID, TypeID) VALUES
 (101, -1, 102, 101), (101, -1, 102, 102), (101, -1, 104, 101), (101, -1, 100, 101), (101, -1, 100, 102),
 (110, -1, 105, 103), (110, -1, 106, 104), (110, -1, 100, 103), (110, -1, 100, 104),
 (102, -1, 108, 105), (102, -1, 109, 106), (102, -1, 100, 105), (102, -1, 100, 106);
INSERT INTO AccEnclosure_Ref (EnclosureID, Enclosure, EnclosurePrintDesc, Rank, LanguageID) VALUES
 (101, 'Weatherproof IP66', 'Weatherproof IP66 / NEMA 4X', 1, 1), (102, 'Explosion-proof Ex d', 'Explosion-proof Ex d', 2, 1),
 (103, 'Intrinsically safe Ex ia', 'Intrinsically safe Ex ia', 3, 1), (100, 'Other', 'Other', 99, 1);
INSERT INTO AccEnclosure_L (AccessoryID, BrandID, MfgandModelID, EnclosureID) VALUES
 (101, -1, 102, 101), (101, -1, 102, 102), (101, -1, 102, 103), (101, -1, 102, 100), (101, -1, 104, 101), (101, -1, 104, 100),
 (101, -1, 100, 101), (101, -1, 100, 100), (110, -1, 105, 101), (110, -1, 105, 102), (110, -1, 106, 101), (110, -1, 106, 103),
 (110, -1, 100, 101), (110, -1, 100, 100);
INSERT INTO AccVoltage_Ref (VoltageID, Voltage, VoltagePrintDesc, Rank, LanguageID) VALUES
 (101, '24 V DC', '24 V DC', 1, 1), (102, '120 V AC', '120 V AC', 2, 1), (103, '230 V AC', '230 V AC', 3, 1), (100, 'Other', 'Other', 99, 1);
INSERT INTO AccVoltage_L (AccessoryID, BrandID, MfgandModelID, VoltageID) VALUES
 (102, -1, 108, 101), (102, -1, 108, 102), (102, -1, 108, 103), (102, -1, 109, 101), (102, -1, 109, 103),
 (102, -1, 100, 101), (102, -1, 100, 100);
