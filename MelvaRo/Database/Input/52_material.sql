-- The material screen's data. Its lists are the series' attributes marked IsMaterial: the body
-- and trim (seat) materials of the sizing screen, and the parts below. Series 230 (brand 102)
-- shows them on the Calrivan panel, filtered by the design temperature (Temperature, deg F);
-- series 248 and 105 (brand 101) on the ball valve panel. The material code of series 230 is the
-- last part of its order code; the ball, ball stem and body seals of series 105 give parts of its
-- order code (OrderCode_ref). Stem materials 118 (standard) and 119 (NACE) are the ids the NACE
-- rules select; 100 is "Other" (typed in).
CREATE TABLE [MaterialCode_Ref] ([MaterialCodeID] INT, [MaterialCode] TEXT COLLATE NOCASE, [MaterialCodePrintDesc] TEXT COLLATE NOCASE, [Rank] INT);
INSERT INTO Attributes (AttributeID, AttributeColName, AttributeIDColName, AttributeTableName, AttributeDesc, ResourceName) VALUES
 (140, 'DiscMaterial', 'DiscMaterialID', 'DiscMaterial_Ref', 'Disc Material', 'DiscMaterial'),
 (141, 'StemMaterial', 'StemMaterialID', 'StemMaterial_Ref', 'Stem Material', 'StemMaterial'),
 (142, 'SteamPacking', 'SteamPackingID', 'SteamPacking_Ref', 'Stem Packing', 'SteamPacking'),
 (143, 'MaterialCode', 'MaterialCodeID', 'MaterialCode_Ref', 'Material Code', 'MaterialCode'),
 (144, 'Ball', 'BallID', 'Ball_Ref', 'Ball', 'Ball'),
 (145, 'BallSteam', 'BallSteamID', 'BallSteam_Ref', 'Ball Stem', 'BallSteam'),
 (146, 'BodySeals', 'BodySealsID', 'BodySeals_Ref', 'Body Seals', 'BodySeals');

UPDATE ModelConfig SET IsMaterial = -1 WHERE ValveModelID IN (230, 248) AND AttributeID IN (107, 113);
INSERT INTO ModelConfig (ValveModelID, AttributeID, Sequence, IsMaterial, IsVisible) VALUES
 (230, 113, 20, -1, -1), (230, 140, 21, -1, -1), (230, 141, 22, -1, -1), (230, 142, 23, -1, -1), (230, 143, 24, -1, -1),
 (248, 144, 20, -1, -1), (248, 145, 21, -1, -1), (248, 146, 22, -1, -1), (248, 142, 23, -1, -1),
 (105, 144, 20, -1, -1), (105, 145, 21, -1, -1), (105, 146, 22, -1, -1), (105, 142, 23, -1, -1);
INSERT INTO Dependency (ValveModelID, AttributeID, DependentAttrID) VALUES
 (230, 113, -1), (230, 140, -1), (230, 141, -1), (230, 142, -1), (230, 143, -1),
 (248, 144, -1), (248, 145, -1), (248, 146, -1), (248, 142, -1),
 (105, 144, -1), (105, 145, -1), (105, 146, -1), (105, 142, -1);

INSERT INTO DiscMaterial_Ref (DiscMaterialID, DiscMaterial, DiscMaterialPrintDesc, Rank, LanguageID) VALUES
 (101, 'CF8M', 'Stainless steel ASTM A351 CF8M', 1, -1), (102, 'WCB + ENP', 'Carbon steel WCB, nickel plated', 2, -1),
 (103, 'Duplex 4A', 'Duplex stainless ASTM A995 4A', 3, -1), (100, 'Other', 'Other', 9, -1);
INSERT INTO StemMaterial_Ref (StemMaterialID, StemMaterial, StemMaterialPrintDesc, Rank, LanguageID) VALUES
 (118, '17-4PH H1150', '17-4PH stainless, H1150', 1, -1), (119, 'Nitronic 50 (NACE)', 'Nitronic 50, NACE MR0175', 2, -1),
 (120, '316 SS', '316 stainless steel', 3, -1), (100, 'Other', 'Other', 9, -1);
INSERT INTO SteamPacking_Ref (SteamPackingID, SteamPacking, SteamPackingPrintDesc, Rank, LanguageID) VALUES
 (101, 'PTFE V-ring', 'PTFE V-ring', 1, -1), (102, 'Graphite', 'Flexible graphite', 2, -1), (100, 'Other', 'Other', 9, -1);
INSERT INTO MaterialCode_Ref (MaterialCodeID, MaterialCode, MaterialCodePrintDesc, Rank) VALUES
 (101, 'S1', 'Standard trim', 1), (102, 'H1', 'High-temperature trim', 2), (103, 'N1', 'NACE trim', 3);
INSERT INTO Ball_Ref (BallID, Ball, BallPrintDesc, Rank, LanguageID) VALUES
 (101, '316 SS', '316 stainless steel', 1, -1), (102, '316 SS + CrC', '316 stainless, chrome carbide coated', 2, -1), (100, 'Other', 'Other', 9, -1);
INSERT INTO BallSteam_Ref (BallSteamID, BallSteam, BallSteamPrintDesc, Rank, LanguageID) VALUES
 (101, '17-4PH', '17-4PH stainless', 1, -1), (102, 'Inconel 718', 'Inconel 718', 2, -1), (100, 'Other', 'Other', 9, -1);
INSERT INTO BodySeals_Ref (BodySealsID, BodySeals, BodySealsPrintDesc, Rank, LanguageID) VALUES
 (101, 'Graphite', 'Graphite gasket', 1, -1), (102, 'PTFE', 'PTFE gasket', 2, -1), (100, 'Other', 'Other', 9, -1);

WITH v(model, type, attr, id) AS (VALUES
  (230, 102, 113, 101), (230, 102, 113, 102), (230, 102, 113, 104), (230, 102, 113, 100),
  (230, 102, 140, 101), (230, 102, 140, 102), (230, 102, 140, 103), (230, 102, 140, 100),
  (230, 102, 141, 118), (230, 102, 141, 119), (230, 102, 141, 120), (230, 102, 141, 100),
  (230, 102, 142, 101), (230, 102, 142, 102), (230, 102, 142, 100),
  (230, 102, 143, 101), (230, 102, 143, 102), (230, 102, 143, 103),
  (248, 101, 144, 101), (248, 101, 144, 102), (248, 101, 144, 100), (248, 101, 145, 101), (248, 101, 145, 102),
  (248, 101, 145, 100), (248, 101, 146, 101), (248, 101, 146, 102), (248, 101, 146, 100),
  (248, 101, 142, 101), (248, 101, 142, 102), (248, 101, 142, 100))
INSERT INTO NonDependentAttr (ValveModelID, ValveTypeID, AttributeID, AttrvalueID) SELECT * FROM v;
INSERT INTO NonDependentAttr (ValveModelID, ValveTypeID, AttributeID, AttrvalueID)
 SELECT 105, 101, AttributeID, AttrvalueID FROM NonDependentAttr WHERE ValveModelID = 248 AND AttributeID IN (142, 144, 145, 146);
ALTER TABLE OrderCode_ref ADD COLUMN BodySealsID INT;
INSERT INTO OrderCode_ref (ValveModelID, BallID, BallSteamID, OrderCode) VALUES
 (105, 101, 101, 'B1'), (105, 101, 102, 'B2'), (105, 102, 101, 'H1'), (105, 102, 102, 'H2');
INSERT INTO OrderCode_ref (ValveModelID, BodySealsID, OrderCode) VALUES (105, 101, 'G'), (105, 102, 'T');

-- Temperature range (deg F) of the parts of series 230; "Other" is never filtered out.
INSERT INTO Temperature (ValveModelID, AttributeID, AttributeValueid, FluidTypeID, MinTemp, MaxTemp) VALUES
 (230, 107, 100, -1, -459, 2000), (230, 113, 100, -1, -459, 2000),
 (230, 140, 101, -1, -325, 1000), (230, 140, 102, -1, -20, 600), (230, 140, 103, -1, -50, 600), (230, 140, 100, -1, -459, 2000),
 (230, 141, 118, -1, -20, 600), (230, 141, 119, -1, -325, 1000), (230, 141, 120, -1, -325, 800), (230, 141, 100, -1, -459, 2000),
 (230, 142, 101, -1, -50, 450), (230, 142, 102, -1, -325, 1000), (230, 142, 100, -1, -459, 2000),
 (230, 143, 101, -1, -50, 450), (230, 143, 102, -1, -20, 1000), (230, 143, 103, -1, -325, 600);
