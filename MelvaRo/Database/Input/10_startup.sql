-- Master data the program reads on start and for a new project: installation, brands, version,
-- languages, units of measure and the project-information look-ups.

-- A plain installation: privilege 3 is neither "ball valves only" (1) nor "butterfly only" (2),
-- so both product lines are offered. Brand 100 is the "Other" brand of the look-ups; its
-- privilege is not installed, so it is not offered in the brand list.
INSERT INTO Privilege_Ref (PrivilegeID) VALUES (3);
INSERT INTO Brand_Ref (BrandID, Brand, PrivilegeID) VALUES
 (100, 'Other', 0), (101, 'Riverline', 3), (102, 'Northgate', 3);
INSERT INTO Brands_Ref (Brandid, BrandName) VALUES (101, 'Riverline'), (102, 'Northgate');
INSERT INTO ProductType_Ref (ProductTypeId, ProductType, TableName) VALUES
 (101, 'Ball Valve', 'Selection'), (102, 'Butterfly Valve', 'Selection');

INSERT INTO Version (BuildVersion, BuildDate) VALUES ('V4.2.0', '2025-06-30');
INSERT INTO Language_Ref (Language_id, language_Desc, STATUS) VALUES (1, 'English', 'A');

-- Units: UnitsValue is the text the unit conversions switch on. The actuator screen picks the
-- air supply unit by its place in the pressure list: psi g (first) for lbs-in, bar g (tenth) for Nm.
INSERT INTO Units_S (UnitsFor, UnitsValue, UnitsDisplay, Symbol, OrderId, fluidflowtype) VALUES
 ('Pressure', 'psi g', 'psi g', 'psig', 1, NULL),
 ('Pressure', 'psi a', 'psi a', 'psia', 2, NULL),
 ('Pressure', 'inH2O g', 'inH2O g', 'inH2Og', 3, NULL),
 ('Pressure', 'inHg g', 'inHg g', 'inHgg', 4, NULL),
 ('Pressure', 'kPa g', 'kPa g', 'kPag', 5, NULL),
 ('Pressure', 'kPa a', 'kPa a', 'kPaa', 6, NULL),
 ('Pressure', 'MPa g', 'MPa g', 'MPag', 7, NULL),
 ('Pressure', 'kgf/cm2 g', 'kgf/cm2 g', 'kgf/cm2g', 8, NULL),
 ('Pressure', 'kgf/cm2 a', 'kgf/cm2 a', 'kgf/cm2a', 9, NULL),
 ('Pressure', 'bar g', 'bar g', 'barg', 10, NULL),
 ('Pressure', 'bar a', 'bar a', 'bara', 11, NULL),
 ('Temperature', 'deg F', 'deg F', '°F', 1, NULL),
 ('Temperature', 'deg C', 'deg C', '°C', 2, NULL),
 ('LiquidFlow', 'gpm', 'gpm', 'gpm', 1, 'Volume'),
 ('LiquidFlow', 'm3/h', 'm3/h', 'm³/h', 2, 'Volume'),
 ('LiquidFlow', 'l/min', 'l/min', 'l/min', 3, 'Volume'),
 ('LiquidFlow', 'lb/h', 'lb/h', 'lb/h', 4, 'Mass'),
 ('LiquidFlow', 'kg/h', 'kg/h', 'kg/h', 5, 'Mass'),
 ('WaterFlow', 'gpm', 'gpm', 'gpm', 1, 'Volume'),
 ('WaterFlow', 'm3/h', 'm3/h', 'm³/h', 2, 'Volume'),
 ('WaterFlow', 'lb/h', 'lb/h', 'lb/h', 3, 'Mass'),
 ('WaterFlow', 'kg/h', 'kg/h', 'kg/h', 4, 'Mass'),
 ('GasFlow', 'scfh', 'scfh', 'scfh', 1, 'Volume'),
 ('GasFlow', 'scfm', 'scfm', 'scfm', 2, 'Volume'),
 ('GasFlow', 'Nm3/h', 'Nm3/h', 'Nm³/h', 3, 'Volume'),
 ('GasFlow', 'lb/h', 'lb/h', 'lb/h', 4, 'Mass'),
 ('GasFlow', 'kg/h', 'kg/h', 'kg/h', 5, 'Mass'),
 ('SteamFlow', 'lb/h', 'lb/h', 'lb/h', 1, 'Mass'),
 ('SteamFlow', 'kg/h', 'kg/h', 'kg/h', 2, 'Mass'),
 ('SteamFlow', 't/h', 't/h', 't/h', 3, 'Mass'),
 ('Velocity', 'ft/s', 'ft/s', 'ft/s', 1, NULL),
 ('Velocity', 'm/s', 'm/s', 'm/s', 2, NULL),
 ('Density', 'MW', 'MW', 'MW', 1, NULL),
 ('Density', 'kg/m3 STD', 'kg/m3 STD', 'kg/m³', 2, NULL),
 ('Density', 'lb/ft3 STD', 'lb/ft3 STD', 'lb/ft³', 3, NULL),
 ('Viscosity', 'Centipoise', 'Centipoise', 'cP', 1, NULL),
 ('Viscosity', 'Centistokes', 'Centistokes', 'cSt', 2, NULL),
 ('Viscosity', 'SSU', 'SSU', 'SSU', 3, NULL),
 ('Distance', 'in', 'in', 'in', 1, NULL),
 ('Distance', 'mm', 'mm', 'mm', 2, NULL);

INSERT INTO ActTorqueUnits_Ref (ActTorqueUOMID, ActTorqueUOM, Rank) VALUES (101, 'lbs-in', 1), (102, 'Nm', 2);
INSERT INTO Opening_Ref (OpeningID, Opening, Rank) VALUES (101, '% Travel', 1), (102, 'Degrees', 2);
INSERT INTO OutletVelocity_REF (OutletVeloID, OutletVelocity, Rank) VALUES (101, 'Velocity', 1), (102, 'Mach', 2);
-- Calculation types: 101 sizes the Cv; 102, 103 and 104 compute the flow, inlet or outlet pressure.
INSERT INTO CalculationType (CalcTypeID, CalcType) VALUES
 (101, 'Cv / Kv'), (102, 'Flow Rate'), (103, 'Inlet Pressure'), (104, 'Outlet Pressure');

-- Project information and item information look-ups (id 100 is "Other").
INSERT INTO RepLocation_Ref (RepLocationID, RepLocation, Ranking, OnMouseOver, LanguageID) VALUES
 (101, 'United States', 1, 'United States', -1), (102, 'Canada', 2, 'Canada', -1),
 (103, 'Germany', 3, 'Germany', -1), (104, 'India', 4, 'India', -1), (100, 'Other', 99, 'Other country', -1);
INSERT INTO MarketSegment_Ref (MarketSegID, MarketSeg, LanguageID) VALUES
 (101, 'Oil and Gas', -1), (102, 'Chemical', -1), (103, 'Power', -1), (104, 'Pulp and Paper', -1), (100, 'Other', -1);
INSERT INTO Industry_REF (IndustryID, IndusrtyDescription, Rank) VALUES
 (101, 'Refining', 1), (102, 'Petrochemical', 2), (103, 'Power Generation', 3), (104, 'Water Treatment', 4), (100, 'Other', 99);
INSERT INTO Process_REF (ProcessID, ProcessDescription, IndustryID) VALUES
 (101, 'Crude Distillation', 101), (102, 'Hydrocracking', 101), (103, 'Ethylene Cracking', 102),
 (104, 'Boiler Feedwater', 103), (105, 'Steam Turbine Bypass', 103), (106, 'Filtration', 104), (100, 'Other', 100);
INSERT INTO EqupLocation_Ref (EqupLocationID, EqupLocation) VALUES (101, 'Indoor'), (102, 'Outdoor'), (103, 'Offshore');
INSERT INTO AreaClassification_REF (AreaClassificationID, AreaClassification) VALUES
 (101, 'General Purpose'), (102, 'Other'), (103, 'Class I Div 1'), (104, 'Class I Div 2');
