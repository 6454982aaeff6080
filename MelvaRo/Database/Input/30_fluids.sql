-- Fluid types and fluids. Ids the code compares with: fluid types 1 liquid, 2 gas, 3 steam,
-- 4 two-phase, 5 water; fluid 38 water and 39 steam (computed from the steam tables), 41 "Other"
-- (a fluid typed in by the user). Critical pressure Pc in kPa a, critical temperature Tc in K.
INSERT INTO FluidType_Ref (FLUID_TYPE_ID, Fluid_Type, Language_id, SEQUENCE) VALUES
 (1, 'Liquid', 1, 1), (2, 'Gas', 1, 2), (3, 'Steam', 1, 3),
 (4, 'Two Phase', 1, 4), (5, 'Water', 1, 5);
INSERT INTO FLUIDLISTTYPE_LNG (FLUIDLISTTYPE_ID, FLUID_LIST_TYPE, LANGUAGE_ID) VALUES
 (1, 'Standard', 1), (2, 'NIST', 1);

INSERT INTO FluidName_Ref (FluidID, FluidName, FluidNamePrintDesc, Languageid, Mw, k, Fk, Pc, Tc, Acentricfactor) VALUES
 (21, 'Air', 'Air', 1, 28.96, 1.40, 1.000, 3786, 132.5, 0.035),
 (30, 'Propane', 'Propane', 1, 44.10, 1.13, 0.807, 4248, 369.8, 0.152),
 (38, 'Water', 'Water', 1, 18.02, 1.33, 0.950, 22064, 647.1, 0.344),
 (39, 'Steam', 'Steam', 1, 18.02, 1.33, 0.950, 22064, 647.1, 0.344),
 (41, 'Other', 'Other', 1, 0, 0, 0, 0, 0, 0);

-- For* are Jet yes/no values (-1 = yes). Viscosities in Pa s at the two temperatures (K), the
-- units of the sizing engine's viscosity fits (it returns cP).
INSERT INTO FluidListName_L (Fluidid, Symbol, Mw, k, Fk, pc, tc, Acentricfactor, ZRA, SoundSpeed,
  MinTempVisc, MaxTempVisc, minVisc, maxVisc, ForLiquid, ForGas, ForSteam, ForTwoPhase, ForWater) VALUES
 (21, 'Air', 28.96, 1.40, 1.000, 3786, 132.5, 0.035, 0.2905, 1125, 273.15, 477.6, 0.0000171, 0.000026, 0, -1, 0, -1, 0),
 (30, 'C3H8', 44.10, 1.13, 0.807, 4248, 369.8, 0.152, 0.2766, 846, 233.15, 366.5, 0.00021, 0.00006, -1, -1, 0, -1, 0),
 (38, 'H2O', 18.02, 1.33, 0.950, 22064, 647.1, 0.344, 0.2338, 4860, 273.15, 477.6, 0.00179, 0.00014, -1, 0, 0, -1, -1),
 (39, 'H2O', 18.02, 1.33, 0.950, 22064, 647.1, 0.344, 0.2338, 1600, 373.15, 810.9, 0.000012, 0.000038, 0, 0, -1, 0, 0),
 (41, '', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, -1, -1, 0, -1, 0);

-- The fluids of the property library, by state (Pc in MPa).
INSERT INTO NISTFluidList_Ref (FluidID, FluidName, FluidNamePrintDesc, FluidState, FluidPC, MW) VALUES
 (1, 'Water', 'Water', 'Liquid', 22.064, 18.02), (2, 'Propane', 'Propane', 'Liquid', 4.248, 44.10),
 (3, 'Air', 'Air', 'Gas', 3.786, 28.96), (4, 'Methane', 'Methane', 'Gas', 4.599, 16.04);

-- Gas volume ratio and the two-phase correction Fm (two-phase Cv = (liquid Cv + gas Cv)(1 + Fm)):
-- none for a single phase, largest when both phases share the volume.
INSERT INTO TwoPhaseFMData_Ref (Vr, fm) VALUES (0, 0), (0.1, 0.08), (0.2, 0.14), (0.3, 0.17), (0.4, 0.18),
 (0.5, 0.17), (0.6, 0.15), (0.7, 0.12), (0.8, 0.08), (0.9, 0.04), (1.0, 0);
INSERT INTO ApplicationData (AppID, Application, Rank) VALUES
 (101, 'Level Control', 1), (102, 'Pressure Control', 2), (103, 'Flow Control', 3), (104, 'Temperature Control', 4), (100, 'Other', 99);

-- Pulp stock: the correction of the liquid Cv by pulp type, consistency (%) and pressure drop (psi).
INSERT INTO PulpTYPE_Ref (PulpID, PulpTYPE) VALUES (101, 'Kraft, unbleached'), (102, 'Mechanical');
INSERT INTO pulpcorrefactor (PulpCorrID, PulpID, Consistency, PressureDrop, CorrectionFactor) VALUES
 (1, 101, 2, 10, 1.05), (2, 101, 2, 100, 1.02), (3, 101, 4, 10, 1.18), (4, 101, 4, 100, 1.09),
 (5, 102, 2, 10, 1.08), (6, 102, 2, 100, 1.03), (7, 102, 4, 10, 1.25), (8, 102, 4, 100, 1.12);
