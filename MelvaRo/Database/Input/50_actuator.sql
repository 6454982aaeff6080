-- The actuator screen's data for the seeded series (230 butterfly, brand 102; 248 and 105 ball,
-- brand 101). Torques are in lbs-in, pressures in psig, MAST of series 230 and 248 in Nm.
-- Actuator types (the ids the code compares with): 100 other, 101 none, 104 electric, 105 rack and
-- pinion double acting, 106 rack and pinion spring return, 107 scotch yoke double acting.
-- Fail positions 101 open, 102 close, 103 in place; yoke types 101 symmetric, 102 canted;
-- cylinders 101 single, 102 dual; torque units 101 lbs-in, 102 Nm.

-- Columns the actuator code reads beside those of the schema: the electric output torque in Nm
-- and the rack and pinion torques at 40 to 120 psig supply.
ALTER TABLE ActFilterActuaterSize_L ADD COLUMN TorqueNm DOUBLE;
ALTER TABLE S92_93ActTorque ADD COLUMN [40_Start_Psig] DOUBLE;
ALTER TABLE S92_93ActTorque ADD COLUMN [40_End_Psig] DOUBLE;
ALTER TABLE S92_93ActTorque ADD COLUMN [60_Start_Psig] DOUBLE;
ALTER TABLE S92_93ActTorque ADD COLUMN [60_End_Psig] DOUBLE;
ALTER TABLE S92_93ActTorque ADD COLUMN [80_Start_Psig] DOUBLE;
ALTER TABLE S92_93ActTorque ADD COLUMN [80_End_Psig] DOUBLE;
ALTER TABLE S92_93ActTorque ADD COLUMN [100_Start_Psig] DOUBLE;
ALTER TABLE S92_93ActTorque ADD COLUMN [100_End_Psig] DOUBLE;
ALTER TABLE S92_93ActTorque ADD COLUMN [120_Start_Psig] DOUBLE;
ALTER TABLE S92_93ActTorque ADD COLUMN [120_End_Psig] DOUBLE;
-- Basic torque of series 219 and 227 by size in inches and shut-off pressure (psig); those
-- series are not seeded, so it stays empty.
CREATE TABLE [ActBS31H_39L] ([ValveSize] DOUBLE, [ShutOffPress] DOUBLE, [Torque] DOUBLE);

-- The service of the valve (sizing screen) keys the actuator types, models and sizes.
INSERT INTO Service_Ref (ServiceID, Service, ServicePrintDesc, Rank) VALUES
 (101, 'General', 'General service', 1),
 (102, 'Slurry', 'Slurry service', 2);
INSERT INTO Attributes (AttributeID, AttributeColName, AttributeIDColName, AttributeTableName, AttributeDesc, ResourceName) VALUES
 (116, 'Service', 'ServiceID', 'Service_Ref', 'Service', 'Service');
INSERT INTO ModelConfig (ValveModelID, AttributeID, Sequence, IsMaterial, IsVisible) VALUES
 (230, 116, 10, 0, -1),
 (248, 116, 12, 0, -1);
INSERT INTO Dependency (ValveModelID, AttributeID, DependentAttrID) VALUES (230, 116, -1), (248, 116, -1);
INSERT INTO NonDependentAttr (ValveModelID, ValveTypeID, AttributeID, AttrvalueID) VALUES
 (230, 102, 116, 101), (230, 102, 116, 102), (248, 101, 116, 101), (248, 101, 116, 102);

WITH t(id, name, rank) AS (VALUES
  (101, 'None', 1), (104, 'Electric', 2), (105, 'Rack & Pinion - Double Acting', 3),
  (106, 'Rack & Pinion - Spring Return', 4), (107, 'Scotch Yoke - Double Acting', 5), (100, 'Other', 9)),
 b(id) AS (VALUES (101), (102)),
 s(id) AS (VALUES (101), (102))
INSERT INTO ActType_Ref (ActTypeID, ActType, ActTypePrintDesc, BrandID, ServiceID, Rank)
 SELECT t.id, t.name, t.name, b.id, s.id, t.rank FROM t, b, s;
-- The spec sheet names the actuator type of a brand 102 item from ActBType_Ref, by the same ids.
INSERT INTO ActBType_Ref (ActBTypeID, ActBType, ActBTypePrintDesc, LanguageID, Rank)
 SELECT DISTINCT ActTypeID, ActType, ActTypePrintDesc, -1, Rank FROM ActType_Ref;

INSERT INTO ActApplicationFactors_Ref (MediaID, Media, Factor, Rank) VALUES
 (101, 'Clean liquid', 1.0, 1), (102, 'Dirty liquid', 1.3, 2), (103, 'Dry gas', 1.5, 3), (104, 'Steam', 1.2, 4);
INSERT INTO ActFrequencyFactors_Ref (FrequencyID, Frequency, Factor, Rank) VALUES
 (101, 'Modulating', 0.0, 1), (102, 'Daily', 0.1, 2), (103, 'Weekly', 0.2, 3), (104, 'Monthly or less', 0.35, 4);
INSERT INTO Mcu_Ref (McuID, Mcu, McuPrintDesc, Rank) VALUES
 (101, 'Direct mount', 'Direct mount', 1), (102, 'Bracket and coupling', 'Bracket and coupling', 2);
INSERT INTO ActMCU_Ref (MCUID, Factor_lbins) VALUES (101, 0), (102, 120);
-- The ball series choose their MCU on the sizing screen; the actuator screen copies it.
INSERT INTO Attributes (AttributeID, AttributeColName, AttributeIDColName, AttributeTableName, AttributeDesc, ResourceName) VALUES
 (114, 'Mcu', 'McuID', 'Mcu_Ref', 'MCU', 'Mcu');
INSERT INTO ModelConfig (ValveModelID, AttributeID, Sequence, IsMaterial, IsVisible) VALUES (248, 114, 13, 0, -1), (105, 114, 17, 0, -1);
INSERT INTO Dependency (ValveModelID, AttributeID, DependentAttrID) VALUES (248, 114, -1), (105, 114, -1);
INSERT INTO NonDependentAttr (ValveModelID, ValveTypeID, AttributeID, AttrvalueID) VALUES
 (248, 101, 114, 101), (248, 101, 114, 102), (105, 101, 114, 101), (105, 101, 114, 102);
INSERT INTO ActFailPosition_Ref (ActFailPositionID, ActFailPosition, ActFailPositionPrintDesc, Rank) VALUES
 (101, 'Open', 'Fail open', 1), (102, 'Close', 'Fail close', 2),
 (103, 'In Place (Lock in Last Position)', 'Fail in place', 3);
INSERT INTO ActCylinder_Ref (ActCylinderID, ActCylinder, Rank) VALUES (101, 'Single Cylinder', 1), (102, 'Dual Cylinder', 2);
WITH y(id, name, rank) AS (VALUES (101, 'Symmetric', 1), (102, 'Canted', 2)),
 f(id) AS (VALUES (101), (102), (103))
INSERT INTO ActYokeType_Ref (ActYokeTypeID, ActYokeType, ActYokeTypePrintDesc, ActTypeId, ActFailPositionId, Rank)
 SELECT y.id, y.name, y.name, 107, f.id, y.rank FROM y, f;
INSERT INTO ActOrientation_Ref (ActOrientationID, ActOrientation, ActOrientationPrintDesc, Rank) VALUES
 (101, 'Vertical', 'Vertical', 1), (102, 'Horizontal', 'Horizontal', 2);
INSERT INTO ActManualOverride_Ref (ActManualOverrideID, ActManualOverride, ActManualOverridePrintDesc, Rank) VALUES
 (101, 'None', 'None', 1), (102, 'Declutchable gearbox', 'Declutchable gearbox', 2),
 (103, 'Top-mounted handwheel', 'Top-mounted handwheel', 3), (104, 'Hydraulic hand pump', 'Hydraulic hand pump', 4),
 (105, 'Jackscrew', 'Jackscrew', 5);
INSERT INTO ActSupplyVoltage_Ref (ActSupplyVoltageID, ActSupplyVoltage, ActSupplyVoltagePrintDesc, Rank) VALUES
 (101, '24 V DC', '24 V DC', 1), (102, '120 V AC 1 ph', '120 V AC single phase', 2),
 (103, '230 V AC 1 ph', '230 V AC single phase', 3), (104, '460 V AC 3 ph', '460 V AC three phase', 4),
 (100, 'Other', 'Other', 9);

-- Valve torque at the first tabulated shut-off pressure at or above the valve's: a base torque
-- per size (PTFE seat, 50 psig) raised by the seat material and the pressure.
WITH s(id, base) AS (VALUES
  (101, 120), (102, 200), (103, 300), (104, 350), (105, 600), (107, 1300), (108, 2300), (109, 3600), (110, 5200)),
 m(id, f) AS (VALUES (101, 1.0), (102, 1.2), (104, 1.5)),
 p(id) AS (VALUES (0), (104), (105)),
 c(press, f) AS (VALUES (50, 1.0), (150, 1.25), (285, 1.6), (740, 2.8), (1480, 4.5))
INSERT INTO ActValveTorqueReq (ValveSizeId, SeatMaterialID, PortTypeID, ShutOffPress, Torque)
 SELECT s.id, m.id, p.id, c.press, ROUND(s.base * m.f * c.f) FROM s, m, p, c;

-- Maximum allowable stem torque (Nm) of series 230 and 248 by size, rating and stem material.
WITH v(series, size, mast) AS (VALUES
  (230, 104, 450), (230, 105, 700), (230, 107, 1500), (230, 108, 2600), (230, 109, 4000), (230, 110, 5800),
  (248, 101, 160), (248, 102, 260), (248, 103, 380), (248, 104, 650), (248, 105, 1050), (248, 107, 2100), (248, 108, 3600)),
 r(id) AS (VALUES (101), (102), (103), (104), (105), (106), (107), (128)),
 m(id, f) AS (VALUES (118, 1.0), (119, 0.8))
INSERT INTO ActBMast (ValveSeriesID, ValveSizeID, StemPostID, StemMaterialID, MastLbf)
 SELECT v.series, v.size, r.id, m.id, ROUND(v.mast * m.f) FROM v, r, m;

-- Basic torque (lbs-in) of series 105 by size in inches and shut-off pressure (the column's
-- psig: above 150 reads 175), full or reduced port, for the three characters of application
-- (class A clean, B dirty, C slurry service); and its MAST (lbs-in) by size, for the ball
-- item's stem material (none: 0).
WITH s(size, base) AS (VALUES (1, 90), (1.5, 180), (2, 300), (3, 650), (4, 1100), (6, 2600), (8, 4800))
INSERT INTO ActBClassA (ValveSize, Full0, Full50, Full100, Full150, Full175, Red0, Red50, Red100, Red150, Red175)
 SELECT size, base, ROUND(base * 1.2), ROUND(base * 1.4), ROUND(base * 1.6), ROUND(base * 1.7),
  ROUND(base * 0.6), ROUND(base * 0.72), ROUND(base * 0.84), ROUND(base * 0.96), ROUND(base * 1.02) FROM s;
INSERT INTO ActBClassB SELECT ValveSize, ROUND(Full0 * 1.25), ROUND(Full50 * 1.25), ROUND(Full100 * 1.25), ROUND(Full150 * 1.25), ROUND(Full175 * 1.25),
 ROUND(Red0 * 1.25), ROUND(Red50 * 1.25), ROUND(Red100 * 1.25), ROUND(Red150 * 1.25), ROUND(Red175 * 1.25) FROM ActBClassA;
INSERT INTO ActBClassC SELECT ValveSize, ROUND(Full0 * 1.5), ROUND(Full50 * 1.5), ROUND(Full100 * 1.5), ROUND(Full150 * 1.5), ROUND(Full175 * 1.5),
 ROUND(Red0 * 1.5), ROUND(Red50 * 1.5), ROUND(Red100 * 1.5), ROUND(Red150 * 1.5), ROUND(Red175 * 1.5) FROM ActBClassA;
INSERT INTO ActBMast (ValveSeriesID, ValveSizeID, StemPostID, StemMaterialID, MastLbf) VALUES
 (105, 101, 0, 0, 950), (105, 102, 0, 0, 1400), (105, 103, 0, 0, 2000), (105, 104, 0, 0, 3800), (105, 105, 0, 0, 6000),
 (105, 107, 0, 0, 13500), (105, 108, 0, 0, 26500);

-- Electric actuators: models by service, and the output torque of each size.
INSERT INTO ActBModel_Ref (ActBModelID, ActBModel, ActBModelPrintDesc) VALUES
 (101, 'EQ on/off', 'EQ quarter-turn, on/off'), (102, 'EM modulating', 'EM quarter-turn, modulating');
INSERT INTO ActBModel_L (ActBModelID, ActTypeID, ServiceID, Rank) VALUES
 (101, 104, 101, 1), (102, 104, 101, 2), (101, 104, 102, 1), (102, 104, 102, 2);
INSERT INTO ActSize_Ref (ActSizeID, ActSize, ActSizePrintDesc, Rank) VALUES
 (301, 'EQ-04', 'EQ-04', 1), (302, 'EQ-08', 'EQ-08', 2), (303, 'EQ-15', 'EQ-15', 3),
 (304, 'EQ-30', 'EQ-30', 4), (305, 'EQ-60', 'EQ-60', 5), (306, 'EQ-120', 'EQ-120', 6);
WITH z(id, torque) AS (VALUES (301, 900), (302, 1800), (303, 3500), (304, 7000), (305, 13000), (306, 26000)),
 m(id, f) AS (VALUES (101, 1.0), (102, 0.8)),
 s(id) AS (VALUES (101), (102))
INSERT INTO ActFilterActuaterSize_L (ActTypeID, ActModelID, ActSizeID, ServiceID, Torque, TorqueNm)
 SELECT 104, m.id, z.id, s.id, ROUND(z.torque * m.f), ROUND(z.torque * m.f * 0.1129848) FROM z, m, s;

-- Scotch yoke double acting, named <model>-<moment arm>-<spring can>. Per psig of supply: start
-- and end torque (about twice the mid torque on a symmetric yoke), for one or two cylinders;
-- the canted yoke gives more torque at the start of the opening stroke.
INSERT INTO ActSize_Ref (ActSizeID, ActSize, ActSizePrintDesc, Rank) VALUES
 (201, '45E1-2.5-SR0', '45E1-2.5-SR0', 11), (202, '12E2-3.5-SR0', '12E2-3.5-SR0', 12), (203, '45E2-5.5-SR0', '45E2-5.5-SR0', 13);
WITH z(id, rank, startt, midt, maxt, piston, rod, arm) AS (VALUES
  (201, 1, 37.6, 21.0, 3983, 3.5, 1, 2.5), (202, 2, 109.5, 61.2, 10621, 5, 1.25, 3.5), (203, 3, 440.6, 246.2, 39830, 8, 2, 5.5)),
 c(id, f) AS (VALUES (101, 1), (102, 2)),
 y(id, f1, f2) AS (VALUES (101, 1.0, 1.0), (102, 1.2, 0.8))
INSERT INTO ActSize_L (ActTypeID, ActSizeID, ActCylinderID, ActYokeTypeID, AvailableAirSupplyLowLimit, AvailableAirSupplyUpperLimit,
  [Start], [Mid], [End], [Start2CW], [Mid2CW], [End2CW], MaxStartValue, MaxMIdValue, MaxEndValue, MaxStart2CW, MaxMid2CW, MaxEnd2CW,
  ActSizeIdRank, PistonDia, RodDia, MomentArm, ActNotInMaf)
 SELECT 107, z.id, c.id, y.id, 40, 150, z.startt * c.f * y.f1, z.midt * c.f, z.startt * c.f * y.f2,
  z.startt * c.f * y.f2, z.midt * c.f, z.startt * c.f * y.f1, z.maxt, z.maxt, z.maxt, z.maxt, z.maxt, z.maxt,
  z.rank, z.piston, z.rod, z.arm, 0 FROM z, c, y;
INSERT INTO ActPrModData (ActModel, ActSize, PM, Piston1Dia, RodDia, MomentArm) VALUES
 ('S981', '45E1', '2.5', 3.5, 1, 2.5), ('S982', '12E2', '3.5', 5, 1.25, 3.5), ('S984', '45E2', '5.5', 8, 2, 5.5);
-- Mechanical efficiency over the stroke, 0 to 90 degrees in 5 degree steps (rank 1 to 19; rank
-- 0 is a placeholder), for the model groups 101 (45E1), 102 (12E2) and 104 (45E2).
WITH e(rank, eff) AS (VALUES (0, 0), (1, 0.85), (2, 0.85), (3, 0.87), (4, 0.89), (5, 0.90), (6, 0.91), (7, 0.93),
  (8, 0.94), (9, 0.95), (10, 0.95), (11, 0.95), (12, 0.94), (13, 0.93), (14, 0.91), (15, 0.90), (16, 0.89),
  (17, 0.87), (18, 0.85), (19, 0.85)),
 g(id) AS (VALUES (101), (102), (104))
INSERT INTO ActEfficiencyFactorForScothYoke (ActSizeId, Rank, EfficiencyFactor, SpringEfficiency)
 SELECT g.id, e.rank, e.eff, e.eff FROM g, e;

-- Rack and pinion: torques at 40 to 120 psig supply, start and end of the air stroke (S92 double
-- acting; S93 spring return, whose air torque is net of the springs, with the spring stroke's
-- start and end torque). Sizes are ActSize_mm, spring sets Num_Springs (springs a side).
INSERT INTO ActSize_Ref (ActSizeID, ActSize, ActSizePrintDesc, Rank) VALUES
 (401, 'RP-63', 'RP-63', 21), (402, 'RP-100', 'RP-100', 22), (403, 'RP-160', 'RP-160', 23), (404, 'RP-250', 'RP-250', 24);
INSERT INTO ActNoOfSpring_Ref (ActNoOfSpringID, ActNoOfSpring, ActNoOfSpringPrintDesc, Rank) VALUES
 (101, '4', '4 springs a side', 1), (102, '5', '5 springs a side', 2), (103, '6', '6 springs a side', 3);
WITH z(id, size, t80s, t80e, spring) AS (VALUES
  (401, 'RP-63', 450, 400, 0), (402, 'RP-100', 1500, 1350, 110), (403, 'RP-160', 6000, 5400, 440), (404, 'RP-250', 22000, 19800, 1600))
INSERT INTO S92_93ActTorque (ActSeries, ActType, ActSize_mm, Num_Springs, Pressure_Columns, Pressure_Columns_bar,
  [40_Start_Psig], [40_End_Psig], [60_Start_Psig], [60_End_Psig], [80_Start_Psig], [80_End_Psig], [100_Start_Psig], [100_End_Psig],
  [120_Start_Psig], [120_End_Psig], SPR_Start_Psig, SPR_End_Psig)
 SELECT 'S92', 'DA', z.size, '0', '40-120', '2.8-8.3', z.t80s * 0.5, z.t80e * 0.5, z.t80s * 0.75, z.t80e * 0.75, z.t80s, z.t80e,
  z.t80s * 1.25, z.t80e * 1.25, z.t80s * 1.5, z.t80e * 1.5, 0, 0 FROM z;
WITH z(id, size, t80s, t80e, spring) AS (VALUES
  (402, 'RP-100', 1500, 1350, 110), (403, 'RP-160', 6000, 5400, 440), (404, 'RP-250', 22000, 19800, 1600)),
 n(springs) AS (VALUES (4), (5), (6))
INSERT INTO S92_93ActTorque (ActSeries, ActType, ActSize_mm, Num_Springs, Pressure_Columns, Pressure_Columns_bar,
  [40_Start_Psig], [40_End_Psig], [60_Start_Psig], [60_End_Psig], [80_Start_Psig], [80_End_Psig], [100_Start_Psig], [100_End_Psig],
  [120_Start_Psig], [120_End_Psig], SPR_Start_Psig, SPR_End_Psig)
 SELECT 'S93', 'SR', z.size, CAST(n.springs AS TEXT), '40-120', '2.8-8.3',
  MAX(0, z.t80s * 0.5 - 0.7 * z.spring * n.springs), MAX(0, z.t80e * 0.5 - z.spring * n.springs),
  MAX(0, z.t80s * 0.75 - 0.7 * z.spring * n.springs), MAX(0, z.t80e * 0.75 - z.spring * n.springs),
  z.t80s - 0.7 * z.spring * n.springs, z.t80e - z.spring * n.springs,
  z.t80s * 1.25 - 0.7 * z.spring * n.springs, z.t80e * 1.25 - z.spring * n.springs,
  z.t80s * 1.5 - 0.7 * z.spring * n.springs, z.t80e * 1.5 - z.spring * n.springs,
  z.spring * n.springs, 0.7 * z.spring * n.springs FROM z, n;
-- The same sizes by supply pressure: torque per psig (double acting), and the net air and spring
-- torques of the 5-spring set (spring return).
WITH z(id, t80s, t80e, spring) AS (VALUES (401, 450, 400, 0), (402, 1500, 1350, 110), (403, 6000, 5400, 440), (404, 22000, 19800, 1600)),
 p(psig) AS (VALUES (40), (60), (80), (100), (120))
INSERT INTO ActFilterActuaterSize_L (ActTypeID, ActSizeID, ActModelID, ServiceID, AvailableAirSupply, InterPolateFactor, Torque)
 SELECT 105, z.id, 0, 0, p.psig, z.t80s / 80.0, z.t80s * p.psig / 80.0 FROM z, p;
WITH z(id, t80s, t80e, spring) AS (VALUES (402, 1500, 1350, 110), (403, 6000, 5400, 440), (404, 22000, 19800, 1600)),
 p(psig) AS (VALUES (40), (60), (80), (100), (120))
INSERT INTO ActFilterActuaterSize_L (ActTypeID, ActSizeID, ActModelID, ServiceID, AvailableAirSupply, InterPolateFactor, Torque,
  ActSpringNo, PneumaticStart, PneumaticEnd, ActSpringStrokeStart, ActSpringStrokeEnd)
 SELECT 106, z.id, 0, 0, p.psig, z.t80s / 80.0, z.t80s * p.psig / 80.0, '5', z.t80s * p.psig / 80.0, z.t80e * p.psig / 80.0,
  5 * 0.7 * z.spring, 5 * z.spring FROM z, p;
