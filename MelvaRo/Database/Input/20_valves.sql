-- The two seeded valve series and what their selection screens offer.
--   Series 248: segmented ball valve, brand 101 (ball valves), valve type 101, body material and
--               trim (seat) material lists, sizes 1" to 8".
--   Series 230: high-performance butterfly valve, brand 102 (butterfly valves), valve type 102,
--               sizes 3" to 12".
-- Ids the code compares with: valve size 0 "Select" (no pipe size yet), 137 "Custom"; id 100 is the "Custom"/"Other" entry of
-- the reference lists; ratings 101 150, 102 300, 103 600, 104-107 PN 10-40, 128 900; rating
-- standards 101 ANSI, 102 DIN; valve types 100 any, 101 ball, 102 butterfly; body designs and
-- port types 103 any; body materials 101 carbon steel, 102 stainless, 103 LCC; seat materials
-- 101 PTFE, 102 PEEK, 104 metal (the values of clmelvoLinVeriables' enums). Attribute ids: 107 body material, 109 rating standard, 111 end
-- connection, 113 trim (seat) material; each attribute names its list table and columns.
INSERT INTO ValveType_Ref (ValveTypeID, ValveType, ValveTypePrintDesc, LanguageID, Rank) VALUES
 (100, 'Any', 'Any', -1, 1),
 (101, 'Ball', 'Segmented Ball Valve', -1, 2),
 (102, 'Butterfly', 'High Performance Butterfly Valve', -1, 3);
INSERT INTO BodyDesign_ref (BodyDesignID, BodyDesign, BodyDesignPrintDesc, LanguageID, Rank) VALUES
 (103, 'Any', 'Any', -1, 1),
 (104, 'Straight Through', 'Straight Through', -1, 2),
 (106, 'Wafer', 'Wafer', -1, 3),
 (105, 'Diaphragm', 'Diaphragm', -1, 4),
 (101, '3-Way Mixing', '3-Way Mixing', -1, 5),
 (102, '3-Way Diverting', '3-Way Diverting', -1, 6),
 (100, 'Other', 'Other', -1, 9);
INSERT INTO PortType_ref (PortTypeID, PortType, PortTypePrintDesc, LanguageID, Rank) VALUES
 (103, 'Any', 'Any', -1, 1),
 (105, 'Full Port', 'Full Port', -1, 2),
 (106, 'Reduced Port', 'Reduced Port', -1, 3),
 (101, 'Globe', 'Globe', -1, 4),
 (102, 'Plugged', 'Plugged', -1, 5),
 (104, 'Eccentric Disc', 'Eccentric Disc', -1, 6);
INSERT INTO TrimType_ref (TrimTypeID, TrimType, TrimTypePrintDesc, LanguageID, Rank) VALUES
 (101, 'Standard', 'Standard', -1, 1),
 (102, 'Segmented', 'Segmented V-Ball', -1, 2),
 (105, 'V-Control', 'V-Control', -1, 3),
 (103, 'N/A', 'N/A', -1, 4),
 (104, 'Diaphragm', 'Diaphragm', -1, 5),
 (100, 'Custom', 'Custom', -1, 9);
INSERT INTO FlowCharacteristics_Ref (FlowCharacteristicsID, FlowCharacteristics, FlowCharacteristicsPrintDesc, Rank) VALUES
 (101, 'Linear', 'Linear', 1),
 (102, 'Equal Percentage', 'Equal Percentage', 2),
 (103, 'Quick Opening', 'Quick Opening', 3),
 (105, 'Modified Equal Percentage', 'Modified Equal Percentage', 4),
 (100, 'Custom', 'Custom', 9);
INSERT INTO LeakageClass_Ref (LeakageClassID, LeakageClass, LeakageClassPrintDesc, Rank, LanguageID) VALUES
 (101, 'Class IV', 'ANSI/FCI 70-2 Class IV', 1, -1),
 (102, 'Class V', 'ANSI/FCI 70-2 Class V', 2, -1),
 (103, 'Class VI', 'ANSI/FCI 70-2 Class VI', 3, -1),
 (100, 'Other', 'Other', 9, -1);
INSERT INTO SeatType_Ref (SeatTypeID, SeatType, SeatTypePrintDesc, Rank, LanguageID) VALUES
 (101, 'Soft Seat', 'Soft Seat', 1, -1),
 (102, 'Metal Seat', 'Metal Seat', 2, -1);
INSERT INTO ValveSize_Ref (ValveSizeID, ValveSize, ValveSizePrintDesc, ValveSizein, valvesizemm, VALVE_SIZEMM, Rank) VALUES
 (0, 'Select', '', '0', '0', '0', 0),
 (101, '1"', '1"', '1', '25', '25', 1),
 (102, '1.5"', '1.5"', '1.5', '40', '40', 2),
 (103, '2"', '2"', '2', '50', '50', 3),
 (104, '3"', '3"', '3', '80', '80', 4),
 (105, '4"', '4"', '4', '100', '100', 5),
 (107, '6"', '6"', '6', '150', '150', 6),
 (108, '8"', '8"', '8', '200', '200', 7),
 (109, '10"', '10"', '10', '250', '250', 8),
 (110, '12"', '12"', '12', '300', '300', 9),
 (137, 'Custom', 'Custom', '0', '0', '0', 37);
INSERT INTO VALVESIZE_M (VALVE_SIZEIN, VALVE_SIZEMM) VALUES
 ('1', '25'),
 ('1.5', '40'),
 ('2', '50'),
 ('3', '80'),
 ('4', '100'),
 ('6', '150'),
 ('8', '200'),
 ('10', '250'),
 ('12', '300');
INSERT INTO Av_Ref (ValveSizeIn, Cls150, Cls300, Cls600, Cls900) VALUES
 ('1', 0.785, 0.74, 0.69, 0.62),
 ('1.5', 1.766, 1.665, 1.552, 1.395),
 ('2', 3.14, 2.96, 2.76, 2.48),
 ('3', 7.065, 6.66, 6.21, 5.58),
 ('4', 12.56, 11.84, 11.04, 9.92),
 ('6', 28.26, 26.64, 24.84, 22.32),
 ('8', 50.24, 47.36, 44.16, 39.68),
 ('10', 78.5, 74.0, 69.0, 62.0),
 ('12', 113.04, 106.56, 99.36, 89.28);
INSERT INTO RatingStd_ref (RatingStdId, RatingStd, RatingStdPrintDesc, Rank) VALUES
 (101, 'ANSI', 'ASME B16.34', 1),
 (102, 'DIN', 'EN 1092-1', 2),
 (103, 'ANSI B16', 'ASME B16.34 Class 300/600', 3),
 (100, 'Other', 'Other', 9);
INSERT INTO Rating_ref (RatingId, rating, RatingPrintDesc, rank) VALUES
 (101, '150', '150', 1),
 (102, '300', '300', 2),
 (103, '600', '600', 3),
 (128, '900', '900', 4),
 (104, 'PN10', 'PN 10', 5),
 (105, 'PN16', 'PN 16', 6),
 (106, 'PN25', 'PN 25', 7),
 (107, 'PN40', 'PN 40', 8),
 (100, 'Other', 'Other', 99);
INSERT INTO ANSI_DIN (DIN, ANSI) VALUES
 ('10', '150'),
 ('16', '150'),
 ('25', '300'),
 ('40', '300');
INSERT INTO Rating_L (ValveModelID, RatingId, RatingStdId, ValveSizeId, ShutOffPressPsig, DifferentialPressPsig) VALUES
 (248, 101, 101, -1, 285, 285),
 (248, 102, 101, -1, 740, 740),
 (248, 103, 101, -1, 1480, 1480),
 (248, 128, 101, -1, 2220, 2220),
 (248, 104, 102, -1, 145, 145),
 (248, 105, 102, -1, 232, 232),
 (248, 106, 102, -1, 362, 362),
 (248, 107, 102, -1, 580, 580),
 (230, 101, 101, -1, 285, 285),
 (230, 102, 101, -1, 740, 740),
 (230, 104, 102, -1, 145, 145),
 (230, 105, 102, -1, 232, 232),
 (230, 106, 102, -1, 362, 362);
INSERT INTO EndConnection_ref (EndConnectionID, EndConnection, EndConnectionPrintDesc, LanguageID, Rank) VALUES
 (101, 'Flanged RF', 'Flanged, raised face', -1, 1),
 (102, 'Flanged RTJ', 'Flanged, ring-type joint', -1, 2),
 (103, 'Wafer', 'Wafer', -1, 3),
 (104, 'Lug', 'Lugged', -1, 4),
 (105, 'Butt Weld', 'Butt weld', -1, 5),
 (100, 'Other', 'Other', -1, 9);
INSERT INTO EndConnection_L (EndConnectionID, ValveModelID, ValveTypeID) VALUES
 (101, 248, 101),
 (102, 248, 101),
 (105, 248, 101),
 (103, 230, 102),
 (104, 230, 102),
 (101, 230, 102);
INSERT INTO BodyMaterial_ref (BodyMaterialId, BodyMaterial, BodyMaterialPrintDesc, MaterialTableName, languageid, rank) VALUES
 (101, 'WCB', 'Carbon Steel ASTM A216 WCB', 'PT_Group11', -1, 1),
 (102, 'CF8M', 'Stainless Steel ASTM A351 CF8M', 'PT_Group22', -1, 2),
 (103, 'LCC', 'Low-Temperature Carbon Steel ASTM A352 LCC', 'PT_Group13', -1, 3),
 (100, 'Other', 'Other', '', -1, 9);
INSERT INTO SeatMaterial_Ref (SeatMaterialID, SeatMaterial, SeatMaterialPrintDesc, MaterialTableNameGr1, MaterialTableNameGr2, MaterialTableNameGr3, MaterialTableNameCalrivan, Rank) VALUES
 (101, 'PTFE', 'PTFE', 'PT_Group22', 'PT_Group22', 'PT_Group22', 'PT_Group22', 1),
 (102, 'PEEK', 'PEEK', 'PT_Group22', 'PT_Group22', 'PT_Group22', 'PT_Group22', 2),
 (103, 'Aluminium Bronze', 'Aluminium bronze', 'PT_Group22', 'PT_Group22', 'PT_Group22', 'PT_Group22', 3),
 (104, 'Stellite', '316 SS with Stellite 6 overlay', 'PT_Group22', 'PT_Group22', 'PT_Group22', 'PT_Group22', 4),
 (100, 'Other', 'Other', '', '', '', '', 9);
CREATE TABLE [PT_Group11] ([TempF] DOUBLE, [ANSI150] DOUBLE, [ANSI300] DOUBLE, [ANSI600] DOUBLE, [ANSI900] DOUBLE);
INSERT INTO PT_Group11 (TempF, ANSI150, ANSI300, ANSI600, ANSI900) VALUES
 (-20, 285, 740, 1480, 2220),
 (100, 285, 740, 1480, 2220),
 (200, 260, 680, 1360, 2035),
 (300, 230, 655, 1310, 1965),
 (400, 200, 635, 1265, 1900),
 (500, 170, 605, 1205, 1810),
 (600, 140, 570, 1135, 1705),
 (650, 125, 550, 1100, 1650),
 (700, 110, 530, 1060, 1590),
 (750, 95, 505, 1015, 1520),
 (800, 80, 410, 825, 1235);
CREATE TABLE [PT_Group13] ([TempF] DOUBLE, [ANSI150] DOUBLE, [ANSI300] DOUBLE, [ANSI600] DOUBLE, [ANSI900] DOUBLE);
INSERT INTO PT_Group13 (TempF, ANSI150, ANSI300, ANSI600, ANSI900) VALUES
 (-50, 290, 750, 1500, 2250),
 (100, 290, 750, 1500, 2250),
 (200, 260, 750, 1500, 2250),
 (300, 230, 730, 1455, 2185),
 (400, 200, 705, 1410, 2115),
 (500, 170, 665, 1330, 1995),
 (600, 140, 605, 1210, 1815),
 (650, 125, 590, 1175, 1765);
CREATE TABLE [PT_Group22] ([TempF] DOUBLE, [ANSI150] DOUBLE, [ANSI300] DOUBLE, [ANSI600] DOUBLE, [ANSI900] DOUBLE);
INSERT INTO PT_Group22 (TempF, ANSI150, ANSI300, ANSI600, ANSI900) VALUES
 (-20, 275, 720, 1440, 2160),
 (100, 275, 720, 1440, 2160),
 (200, 235, 620, 1240, 1860),
 (300, 215, 560, 1120, 1680),
 (400, 195, 515, 1025, 1540),
 (500, 170, 480, 955, 1435),
 (600, 140, 450, 900, 1355),
 (650, 125, 440, 885, 1325),
 (700, 110, 435, 870, 1305),
 (750, 95, 425, 855, 1280),
 (800, 80, 420, 845, 1265),
 (1000, 20, 355, 715, 1070);
INSERT INTO MaterialANSI (MaterialID, AttributeID, valveModelid, MaxANSI, MaxANSIField) VALUES
 (101, 107, 248, 900, 'ANSI900'),
 (102, 107, 248, 900, 'ANSI900'),
 (103, 107, 248, 600, 'ANSI600'),
 (101, 113, 248, 600, 'ANSI600'),
 (102, 113, 248, 900, 'ANSI900'),
 (104, 113, 248, 900, 'ANSI900'),
 (101, 107, 230, 300, 'ANSI300'),
 (102, 107, 230, 300, 'ANSI300'),
 (101, 113, 230, 300, 'ANSI300'),
 (104, 113, 230, 300, 'ANSI300');
INSERT INTO Temperature (ValveModelID, AttributeID, AttributeValueid, FluidTypeID, MinTemp, MaxTemp) VALUES
 (248, 107, 101, -1, -20, 800),
 (248, 107, 102, -1, -325, 1000),
 (248, 107, 103, -1, -50, 650),
 (248, 113, 101, -1, -50, 400),
 (248, 113, 102, -1, -70, 500),
 (248, 113, 104, -1, -325, 1000),
 (230, 107, 101, -1, -20, 800),
 (230, 107, 102, -1, -325, 1000),
 (230, 107, 103, -1, -50, 650),
 (230, 113, 101, -1, -50, 400),
 (230, 113, 102, -1, -70, 500),
 (230, 113, 104, -1, -325, 1000);
INSERT INTO ValveModel_Ref (ValveModelID, ValveModel, ValveModelPrintDesc, CompanyID, ProductTypeId, ValveTypeID, BodyDesignID, PortTypeID, MaxCV, TrimSegCV, TrimVCtrlCV, MaxDesignPressure, MaxDesignTemp, MaxSteamPressure, MaxSteamTemp, MinTemp, Rank) VALUES
 (248, 'Series 248', 'Series 248', 101, 101, 101, 104, 105, 3200, 3200, 2900, 2220, 1000, 1500, 800, -325, 1),
 (230, 'Series 230', 'Series 230', 102, 102, 102, 106, 104, 5600, 0, 0, 740, 1000, 600, 750, -325, 1);
INSERT INTO RatedCV_Ref (RatedCVID, RatedCV, RatedCVPrintDesc, Rank) VALUES
 (1001, '45', '45', 1),
 (1002, '110', '110', 2),
 (1003, '190', '190', 3),
 (1004, '450', '450', 4),
 (1005, '800', '800', 5),
 (1006, '1800', '1800', 6),
 (1007, '3200', '3200', 7),
 (1008, '280', '280', 1),
 (1009, '520', '520', 2),
 (1010, '1300', '1300', 3),
 (1011, '2400', '2400', 4),
 (1012, '3900', '3900', 5),
 (1013, '5600', '5600', 6);
INSERT INTO RatedCV_L (RatedCVID, ValveModelID, ValveSizeID, RatingID, TrimTypeID, CageTypeID, TrimCharID, TravelID, languageid, MinPress, MaxPress, CV_Perc, CVType, PortAngle, OrderingCode, SortBy, SlotWidthID) VALUES
 (1001, 248, 101, -1, -1, -1, -1, -1, 1, -1, -1, '100', 'Full', '-Std', '248-101', 1, -1),
 (1002, 248, 102, -1, -1, -1, -1, -1, 1, -1, -1, '100', 'Full', '-Std', '248-102', 1, -1),
 (1003, 248, 103, -1, -1, -1, -1, -1, 1, -1, -1, '100', 'Full', '-Std', '248-103', 1, -1),
 (1004, 248, 104, -1, -1, -1, -1, -1, 1, -1, -1, '100', 'Full', '-Std', '248-104', 1, -1),
 (1005, 248, 105, -1, -1, -1, -1, -1, 1, -1, -1, '100', 'Full', '-Std', '248-105', 1, -1),
 (1006, 248, 107, -1, -1, -1, -1, -1, 1, -1, -1, '100', 'Full', '-Std', '248-107', 1, -1),
 (1007, 248, 108, -1, -1, -1, -1, -1, 1, -1, -1, '100', 'Full', '-Std', '248-108', 1, -1),
 (1008, 230, 104, -1, -1, -1, -1, -1, 1, -1, -1, '100', 'Full', '-Std', '230-104', 1, -1),
 (1009, 230, 105, -1, -1, -1, -1, -1, 1, -1, -1, '100', 'Full', '-Std', '230-105', 1, -1),
 (1010, 230, 107, -1, -1, -1, -1, -1, 1, -1, -1, '100', 'Full', '-Std', '230-107', 1, -1),
 (1011, 230, 108, -1, -1, -1, -1, -1, 1, -1, -1, '100', 'Full', '-Std', '230-108', 1, -1),
 (1012, 230, 109, -1, -1, -1, -1, -1, 1, -1, -1, '100', 'Full', '-Std', '230-109', 1, -1),
 (1013, 230, 110, -1, -1, -1, -1, -1, 1, -1, -1, '100', 'Full', '-Std', '230-110', 1, -1);
INSERT INTO Attributes (AttributeID, AttributeColName, AttributeIDColName, AttributeTableName, AttributeDesc, ResourceName) VALUES
 (100, 'ValveModel', 'ValveModelID', 'ValveModel_Ref', 'Valve Series', 'ValveModel'),
 (101, 'ValveSize', 'ValveSizeID', 'ValveSize_Ref', 'Valve Size', 'ValveSize'),
 (105, 'Rating', 'RatingID', 'Rating_ref', 'Pressure Rating', 'Rating'),
 (106, 'TrimType', 'TrimTypeID', 'TrimType_ref', 'Trim Type', 'TrimType'),
 (107, 'BodyMaterial', 'BodyMaterialID', 'BodyMaterial_ref', 'Body Material', 'BodyMaterial'),
 (108, 'FlowCharacteristics', 'FlowCharacteristicsID', 'FlowCharacteristics_Ref', 'Flow Characteristic', 'FlowCharacteristics'),
 (109, 'RatingStd', 'RatingStdID', 'RatingStd_ref', 'Rating Standard', 'RatingStd'),
 (110, 'LeakageClass', 'LeakageClassID', 'LeakageClass_Ref', 'Leakage Class', 'LeakageClass'),
 (111, 'EndConnection', 'EndConnectionID', 'EndConnection_ref', 'End Connection', 'EndConnection'),
 (112, 'RatedCv', 'RatedCVID', 'RatedCV_Ref', 'Rated Cv', 'RatedCv'),
 (113, 'SeatMaterial', 'SeatMaterialID', 'SeatMaterial_Ref', 'Trim Material', 'SeatMaterial'),
 (115, 'SeatType', 'SeatTypeID', 'SeatType_Ref', 'Seat Type', 'SeatType');
INSERT INTO ModelConfig (ValveModelID, AttributeID, Sequence, IsMaterial, IsVisible) VALUES
 (248, 100, 1, 0, 0),
 (248, 101, 2, 0, -1),
 (248, 109, 3, 0, -1),
 (248, 105, 4, 0, -1),
 (248, 111, 5, 0, -1),
 (248, 107, 6, 0, -1),
 (248, 113, 7, 0, -1),
 (248, 106, 8, 0, -1),
 (248, 112, 9, 0, -1),
 (248, 108, 10, 0, -1),
 (248, 110, 11, 0, -1),
 (230, 100, 1, 0, 0),
 (230, 101, 2, 0, -1),
 (230, 109, 3, 0, -1),
 (230, 105, 4, 0, -1),
 (230, 107, 5, 0, -1),
 (230, 115, 6, 0, -1),
 (230, 112, 7, 0, -1),
 (230, 108, 8, 0, -1),
 (230, 110, 9, 0, -1);
INSERT INTO Dependency (ValveModelID, AttributeID, DependentAttrID) VALUES
 (248, 101, -1),
 (248, 109, -1),
 (248, 105, -1),
 (248, 111, -1),
 (248, 107, -1),
 (248, 113, -1),
 (248, 106, -1),
 (248, 112, 101),
 (248, 108, -1),
 (248, 110, -1),
 (230, 101, -1),
 (230, 109, -1),
 (230, 105, -1),
 (230, 107, -1),
 (230, 115, -1),
 (230, 112, 101),
 (230, 108, -1),
 (230, 110, -1);
INSERT INTO NonDependentAttr (ValveModelID, ValveTypeID, AttributeID, AttrvalueID) VALUES
 (248, 101, 101, 101),
 (248, 101, 101, 102),
 (248, 101, 101, 103),
 (248, 101, 101, 104),
 (248, 101, 101, 105),
 (248, 101, 101, 107),
 (248, 101, 101, 108),
 (248, 101, 109, 101),
 (248, 101, 109, 102),
 (248, 101, 105, 101),
 (248, 101, 105, 102),
 (248, 101, 105, 103),
 (248, 101, 105, 128),
 (248, 101, 105, 104),
 (248, 101, 105, 105),
 (248, 101, 105, 106),
 (248, 101, 105, 107),
 (248, 101, 111, 101),
 (248, 101, 111, 102),
 (248, 101, 111, 105),
 (248, 101, 107, 101),
 (248, 101, 107, 102),
 (248, 101, 107, 103),
 (248, 101, 113, 101),
 (248, 101, 113, 102),
 (248, 101, 113, 104),
 (248, 101, 106, 102),
 (248, 101, 106, 105),
 (248, 101, 112, 1001),
 (248, 101, 112, 1002),
 (248, 101, 112, 1003),
 (248, 101, 112, 1004),
 (248, 101, 112, 1005),
 (248, 101, 112, 1006),
 (248, 101, 112, 1007),
 (248, 101, 108, 102),
 (248, 101, 108, 101),
 (248, 101, 110, 101),
 (248, 101, 110, 102),
 (248, 101, 110, 103),
 (230, 102, 101, 104),
 (230, 102, 101, 105),
 (230, 102, 101, 107),
 (230, 102, 101, 108),
 (230, 102, 101, 109),
 (230, 102, 101, 110),
 (230, 102, 109, 101),
 (230, 102, 109, 102),
 (230, 102, 105, 101),
 (230, 102, 105, 102),
 (230, 102, 105, 104),
 (230, 102, 105, 105),
 (230, 102, 105, 106),
 (230, 102, 107, 101),
 (230, 102, 107, 102),
 (230, 102, 115, 101),
 (230, 102, 115, 102),
 (230, 102, 112, 1008),
 (230, 102, 112, 1009),
 (230, 102, 112, 1010),
 (230, 102, 112, 1011),
 (230, 102, 112, 1012),
 (230, 102, 112, 1013),
 (230, 102, 108, 105),
 (230, 102, 108, 101),
 (230, 102, 110, 101),
 (230, 102, 110, 102),
 (230, 102, 110, 103),
 (230, 102, 111, 103),
 (230, 100, 111, 103),
 (230, 102, 111, 104),
 (230, 100, 111, 104),
 (230, 102, 111, 101),
 (230, 100, 111, 101);
