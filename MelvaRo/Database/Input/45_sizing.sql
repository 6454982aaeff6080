-- Sizing screen (frmSizingSelection): the butterfly attributes series 230 also offers, and a
-- second ball series, 105 "7000S", whose order code OrderCode_ref builds (the code builds ball
-- order codes for series 105 to 109 only). Attribute ids 117-127: 117 pressure rating, 118 flange
-- type, 119 flange finish, 120 flow direction, 121 mounting code, 122 extension bonnet, 123
-- painting, 125 fire-safe, 126 NACE compliance, 127 face to face (101 "Yes" for the last two
-- flags, as the code compares them; 100 is the "Other" entry).
CREATE TABLE [FlangeConnection_Ref] ([FlangeConnectionID] INT, [FlangeConnection] TEXT COLLATE NOCASE, [FlangeConnectionPrintDesc] TEXT COLLATE NOCASE, [Rank] INT, [LanguageID] INT);
CREATE TABLE [ValveMountingCode_Ref] ([ValveMountingCodeID] INT, [ValveMountingCode] TEXT COLLATE NOCASE, [ValveMountingCodePrintDesc] TEXT COLLATE NOCASE, [Rank] INT, [LanguageID] INT);
CREATE TABLE [Painting_Ref] ([PaintingID] INT, [Painting] TEXT COLLATE NOCASE, [PaintingPrintDesc] TEXT COLLATE NOCASE, [Rank] INT, [LanguageID] INT);
CREATE TABLE [FireSafeValve_Ref] ([FireSafeValveID] INT, [FireSafeValve] TEXT COLLATE NOCASE, [FireSafeValvePrintDesc] TEXT COLLATE NOCASE, [Rank] INT, [LanguageID] INT);
CREATE TABLE [NaceCompliance_Ref] ([NaceComplianceID] INT, [NaceCompliance] TEXT COLLATE NOCASE, [NaceCompliancePrintDesc] TEXT COLLATE NOCASE, [Rank] INT, [LanguageID] INT);

INSERT INTO PressRating_Ref (PressRatingID, PressRating, PressRatingPrintDesc, Rank, LanguageID) VALUES
 (101, 'Class 150', 'ASME Class 150', 1, -1), (102, 'Class 300', 'ASME Class 300', 2, -1);
INSERT INTO FlangeConnection_Ref (FlangeConnectionID, FlangeConnection, FlangeConnectionPrintDesc, Rank, LanguageID) VALUES
 (101, 'Wafer', 'Wafer', 1, -1), (102, 'Lug', 'Lugged', 2, -1), (103, 'Double Flanged', 'Double flanged', 3, -1), (100, 'Other', 'Other', 9, -1);
INSERT INTO FlangeFinish_Ref (FlangeFinishID, FlangeFinish, FlangeFinishPrintDesc, Rank, LanguageID) VALUES
 (101, '125-250 AARH', '125-250 AARH serrated', 1, -1), (102, '63-125 AARH', '63-125 AARH smooth', 2, -1), (100, 'Other', 'Other', 9, -1);
INSERT INTO FlowDirection_Ref (FlowDirectionID, FlowDirection, FlowDirectionPrintDesc, Rank, LanguageID) VALUES
 (102, 'Preferred', 'Shaft upstream (preferred)', 1, -1), (105, 'Reverse', 'Shaft downstream', 2, -1);
INSERT INTO ValveMountingCode_Ref (ValveMountingCodeID, ValveMountingCode, ValveMountingCodePrintDesc, Rank, LanguageID) VALUES
 (101, 'F07', 'ISO 5211 F07', 1, -1), (102, 'F10', 'ISO 5211 F10', 2, -1), (103, 'F12', 'ISO 5211 F12', 3, -1);
INSERT INTO ExtensionBonnet_Ref (ExtensionBonnetID, ExtensionBonnet, ExtensionBonnetPrintDesc, Rank, LanguageID) VALUES
 (101, 'None', 'None', 1, -1), (102, 'Standard', 'Standard extension', 2, -1), (100, 'Other', 'Other', 9, -1);
INSERT INTO Painting_Ref (PaintingID, Painting, PaintingPrintDesc, Rank, LanguageID) VALUES
 (101, 'Epoxy', 'Standard epoxy', 1, -1), (102, 'Offshore', 'Offshore coating system', 2, -1), (100, 'Other', 'Other', 9, -1);
INSERT INTO FireSafeValve_Ref (FireSafeValveID, FireSafeValve, FireSafeValvePrintDesc, Rank, LanguageID) VALUES
 (102, 'No', 'No', 1, -1), (101, 'Yes', 'Fire-safe to API 607', 2, -1);
INSERT INTO NaceCompliance_Ref (NaceComplianceID, NaceCompliance, NaceCompliancePrintDesc, Rank, LanguageID) VALUES
 (102, 'No', 'No', 1, -1), (101, 'Yes', 'NACE MR0175', 2, -1);
INSERT INTO FacetoFace_Ref (FacetoFaceID, FacetoFace, FacetoFacePrintDesc, Rank, LanguageID) VALUES
 (101, 'ASME B16.10 Short', 'ASME B16.10 short pattern', 1, -1), (102, 'ASME B16.10 Long', 'ASME B16.10 long pattern', 2, -1), (100, 'Other', 'Other', 9, -1);

INSERT INTO Attributes (AttributeID, AttributeColName, AttributeIDColName, AttributeTableName, AttributeDesc, ResourceName) VALUES
 (117, 'PressRating', 'PressRatingID', 'PressRating_Ref', 'Pressure Rating', 'PressRating'),
 (118, 'FlangeConnection', 'FlangeConnectionID', 'FlangeConnection_Ref', 'Flange Type', 'FlangeConnection'),
 (119, 'FlangeFinish', 'FlangeFinishID', 'FlangeFinish_Ref', 'Flange Finish', 'FlangeFinish'),
 (120, 'FlowDirection', 'FlowDirectionID', 'FlowDirection_Ref', 'Flow Direction', 'FlowDirection'),
 (121, 'ValveMountingCode', 'ValveMountingCodeID', 'ValveMountingCode_Ref', 'Mounting Code', 'ValveMountingCode'),
 (122, 'ExtensionBonnet', 'ExtensionBonnetID', 'ExtensionBonnet_Ref', 'Extension Bonnet', 'ExtensionBonnet'),
 (123, 'Painting', 'PaintingID', 'Painting_Ref', 'Painting', 'Painting'),
 (125, 'FireSafeValve', 'FireSafeValveID', 'FireSafeValve_Ref', 'Fire Safe', 'FireSafeValve'),
 (126, 'NaceCompliance', 'NaceComplianceID', 'NaceCompliance_Ref', 'NACE Compliance', 'NaceCompliance'),
 (127, 'FacetoFace', 'FacetoFaceID', 'FacetoFace_Ref', 'Face to Face', 'FacetoFace');

-- Series 230: the butterfly attributes, none depending on another; fire-safe and NACE come
-- first, because filling the body materials reads the NACE choice.
UPDATE ModelConfig SET Sequence = Sequence + 2 WHERE ValveModelID = 230 AND Sequence > 1;
WITH a(id, seq) AS (VALUES (125, 2), (126, 3), (117, 13), (118, 14), (119, 15), (120, 16), (121, 17), (122, 18), (123, 19))
INSERT INTO ModelConfig (ValveModelID, AttributeID, Sequence, IsMaterial, IsVisible) SELECT 230, id, seq, 0, -1 FROM a;
INSERT INTO Dependency (ValveModelID, AttributeID, DependentAttrID)
 SELECT 230, AttributeID, -1 FROM Attributes WHERE AttributeID IN (117, 118, 119, 120, 121, 122, 123, 125, 126);
WITH v(attr, val) AS (VALUES (117, 101), (117, 102), (118, 101), (118, 102), (118, 103), (118, 100), (119, 101), (119, 102),
  (119, 100), (120, 102), (120, 105), (121, 101), (121, 102), (121, 103), (122, 101), (122, 102), (122, 100), (123, 101),
  (123, 102), (123, 100), (125, 102), (125, 101), (126, 102), (126, 101))
INSERT INTO NonDependentAttr (ValveModelID, ValveTypeID, AttributeID, AttrvalueID) SELECT 230, 102, attr, val FROM v;

-- Series 105 "7000S": full-port ball valve, brand 101, sizes 1" to 8", ANSI 150 to 600.
INSERT INTO ValveModel_Ref (ValveModelID, ValveModel, ValveModelPrintDesc, CompanyID, ProductTypeId, ValveTypeID, BodyDesignID, PortTypeID, MaxCV, TrimSegCV, TrimVCtrlCV, MaxDesignPressure, MaxDesignTemp, MaxSteamPressure, MaxSteamTemp, MinTemp, Rank) VALUES
 (105, '7000S', '7000S Full Port Ball Valve', 101, 101, 101, 104, 105, 2900, 2900, 2600, 1480, 800, 600, 750, -50, 2);
WITH a(id, seq) AS (VALUES (100, 1), (101, 2), (109, 3), (105, 4), (111, 5), (127, 6), (119, 7), (107, 8), (113, 9), (115, 10),
  (106, 11), (112, 12), (108, 13), (110, 14), (116, 15), (120, 16))
INSERT INTO ModelConfig (ValveModelID, AttributeID, Sequence, IsMaterial, IsVisible) SELECT 105, id, seq, CASE WHEN id IN (107, 113) THEN -1 ELSE 0 END, CASE WHEN id = 100 THEN 0 ELSE -1 END FROM a;
INSERT INTO Dependency (ValveModelID, AttributeID, DependentAttrID)
 SELECT 105, AttributeID, CASE WHEN AttributeID IN (112, 113) THEN 101 ELSE -1 END FROM ModelConfig WHERE ValveModelID = 105 AND AttributeID <> 100;
INSERT INTO RatedCV_Ref (RatedCVID, RatedCV, RatedCVPrintDesc, Rank) VALUES
 (1014, '40', '40', 1), (1015, '100', '100', 2), (1016, '170', '170', 3), (1017, '400', '400', 4), (1018, '700', '700', 5),
 (1019, '1600', '1600', 6), (1020, '2900', '2900', 7);
WITH c(cv, size) AS (VALUES (1014, 101), (1015, 102), (1016, 103), (1017, 104), (1018, 105), (1019, 107), (1020, 108))
INSERT INTO RatedCV_L (RatedCVID, ValveModelID, ValveSizeID, RatingID, TrimTypeID, CageTypeID, TrimCharID, TravelID, languageid, MinPress, MaxPress, CV_Perc, CVType, PortAngle, OrderingCode, SortBy, SlotWidthID)
 SELECT cv, 105, size, -1, -1, -1, -1, -1, 1, -1, -1, '100', 'Full', '-Std', '105-' || size, 1, -1 FROM c;
WITH v(attr, val) AS (VALUES (101, 101), (101, 102), (101, 103), (101, 104), (101, 105), (101, 107), (101, 108), (109, 101), (109, 103),
  (105, 101), (105, 102), (105, 103), (111, 101), (111, 102), (111, 105), (127, 101), (127, 102), (127, 100), (119, 101),
  (119, 102), (119, 100), (107, 101), (107, 102), (107, 103), (113, 101), (113, 102), (113, 104), (115, 101), (115, 102),
  (106, 101), (106, 102), (112, 1014), (112, 1015), (112, 1016), (112, 1017), (112, 1018), (112, 1019), (112, 1020),
  (108, 102), (108, 101), (110, 101), (110, 102), (110, 103), (116, 101), (116, 102), (120, 102), (120, 105))
INSERT INTO NonDependentAttr (ValveModelID, ValveTypeID, AttributeID, AttrvalueID) SELECT 105, 101, attr, val FROM v;
-- Ratings under standard 101 and, for the screen's pick of standard 103 between 290 and 1000 psig,
-- under 103 (classes 300 and 600).
INSERT INTO Rating_L (ValveModelID, RatingId, RatingStdId, ValveSizeId, ShutOffPressPsig, DifferentialPressPsig) VALUES
 (105, 101, 101, -1, 285, 285), (105, 102, 101, -1, 740, 740), (105, 103, 101, -1, 1480, 1480),
 (105, 102, 103, -1, 740, 740), (105, 103, 103, -1, 1480, 1480);
INSERT INTO EndConnection_L (EndConnectionID, ValveModelID, ValveTypeID) VALUES (101, 105, 101), (102, 105, 101), (105, 105, 101);
INSERT INTO MaterialANSI (MaterialID, AttributeID, valveModelid, MaxANSI, MaxANSIField) VALUES
 (101, 107, 105, 600, 'ANSI600'), (102, 107, 105, 600, 'ANSI600'), (103, 107, 105, 600, 'ANSI600'),
 (101, 113, 105, 300, 'ANSI300'), (102, 113, 105, 600, 'ANSI600'), (104, 113, 105, 600, 'ANSI600');
INSERT INTO Temperature (ValveModelID, AttributeID, AttributeValueid, FluidTypeID, MinTemp, MaxTemp) VALUES
 (105, 107, 101, -1, -20, 800), (105, 107, 102, -1, -325, 800), (105, 107, 103, -1, -50, 650),
 (105, 113, 101, -1, -50, 400), (105, 113, 102, -1, -70, 500), (105, 113, 104, -1, -325, 800);
INSERT INTO sizingdatalinks_c (sizingdata_id, ValveModelID, ValveTypeID, TrimCharid, porttypeid, trimtypeid, VPortAngleId,
  size_id, SLOTWIDTHID, RatingClassID, SeatTypeID, FLOWDIRECTIONID, flid, xtid, fdid, cvcurveid, KcLimitID, rw) VALUES
 (1051, 105, -1, -1, -1, -1, -1, 1000, -1, -1, -1, -1, 1, 1, 1, 1, 1, 0.25);
INSERT INTO services_L (BrandID, ValveModelId, serviceid, BodyMaterialID, FluidType, FluidTypeid, Velocitylimit, VelocityLimit_Fts) VALUES
 (101, 105, 101, -1, 'Two Phase ', 4, 15.24, 50), (101, 105, 102, -1, 'Two Phase ', 4, 9.14, 30);

-- Ball order code segments "7000S-size-end-body-seat-...": each row gives the code of one choice.
ALTER TABLE OrderCode_ref ADD COLUMN ValveSizeID INT;
ALTER TABLE OrderCode_ref ADD COLUMN EndConnectionID INT;
ALTER TABLE OrderCode_ref ADD COLUMN BodyMaterialID INT;
ALTER TABLE OrderCode_ref ADD COLUMN SeatMaterialID INT;
INSERT INTO OrderCode_ref (ValveModelID, ValveSizeID, OrderCode) VALUES
 (105, 101, '01'), (105, 102, '1H'), (105, 103, '02'), (105, 104, '03'), (105, 105, '04'), (105, 107, '06'), (105, 108, '08');
INSERT INTO OrderCode_ref (ValveModelID, EndConnectionID, OrderCode) VALUES (105, 101, 'RF'), (105, 102, 'RJ'), (105, 105, 'BW');
INSERT INTO OrderCode_ref (ValveModelID, BodyMaterialID, OrderCode) VALUES (105, 101, 'C'), (105, 102, 'S'), (105, 103, 'L');
INSERT INTO OrderCode_ref (ValveModelID, SeatMaterialID, OrderCode) VALUES (105, 101, 'T'), (105, 102, 'P'), (105, 104, 'M');

-- Application: cboApplication_SelectedIndexChanged selects AppID 33, the "Other" entry whose
-- free-text name (OtherApplicationName) is kept, and loading a saved item reads that id back.
UPDATE ApplicationData SET AppID = 33 WHERE AppID = 100;

-- AvailableModels offers a ball series only when its body materials are rows of the current
-- language (1); every other BodyMaterial_ref query takes language 1 or -1.
UPDATE BodyMaterial_ref SET languageid = 1 WHERE languageid = -1;

-- Series 105's trim (seat) material follows the valve size (Dependency above; the screen refills
-- it after a size change and keeps its query), listed per size in SeatMaterial_L.
CREATE TABLE [SeatMaterial_L] ([SeatMaterialID] INT, [ValveSizeID] INT, [ValveModelID] INT);
INSERT INTO SeatMaterial_L (SeatMaterialID, ValveSizeID, ValveModelID) VALUES (101, -1, 105), (102, -1, 105), (104, -1, 105);

-- Seat ratings of series 105 (AvailableSeatMaterial reads MaterialTableNameGr2, plus "4" below
-- size 112 or "6" from it for the PTFE seat, in the ANSICL150 column): psi by deg F, to the
-- class MaterialANSI gives each seat (PEEK and Stellite 600, PTFE 300).
UPDATE SeatMaterial_Ref SET MaterialTableNameGr2 = 'PT_Seat' WHERE SeatMaterialID IN (101, 102, 104);
CREATE TABLE [PT_Seat] ([TempF] DOUBLE, [ANSICL150] DOUBLE);
CREATE TABLE [PT_Seat4] ([TempF] DOUBLE, [ANSICL150] DOUBLE);
CREATE TABLE [PT_Seat6] ([TempF] DOUBLE, [ANSICL150] DOUBLE);
INSERT INTO PT_Seat (TempF, ANSICL150) VALUES (-325, 1440), (100, 1440), (200, 1240), (300, 1120), (400, 1025), (500, 955), (600, 900), (800, 845);
INSERT INTO PT_Seat4 (TempF, ANSICL150) VALUES (-50, 740), (100, 740), (200, 680), (300, 470), (400, 200);
INSERT INTO PT_Seat6 (TempF, ANSICL150) VALUES (-50, 740), (100, 740), (200, 600), (300, 375), (400, 150);
