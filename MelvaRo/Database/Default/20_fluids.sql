-- The standard fluids (the same ids as in the master database), so that a fluid the user adds
-- on the fluid-data screen takes the next free id above them in both databases.
INSERT INTO FluidName_Ref (FluidID, FluidName, FluidNamePrintDesc, LanguageId, Mw, k, Fk, Pc, Tc, Acentricfactor) VALUES
 (21, 'Air', 'Air', 1, 28.96, 1.40, 1.000, 3786, 132.5, 0.035),
 (30, 'Propane', 'Propane', 1, 44.10, 1.13, 0.807, 4248, 369.8, 0.152),
 (38, 'Water', 'Water', 1, 18.02, 1.33, 0.950, 22064, 647.1, 0.344),
 (39, 'Steam', 'Steam', 1, 18.02, 1.33, 0.950, 22064, 647.1, 0.344),
 (41, 'Other', 'Other', 1, 0, 0, 0, 0, 0, 0);
INSERT INTO FluidListName_L (FluidID, Mw, k, Fk, Pc, Tc, Acentricfactor, ZRA, SoundSpeed, MinTempVisc, MaxTempVisc, ForLiquid, ForGas) VALUES
 (21, 28.96, 1.40, 1.000, 3786, 132.5, 0.035, 0.2905, 1125, 32, 400, 0, -1),
 (30, 44.10, 1.13, 0.807, 4248, 369.8, 0.152, 0.2766, 846, -40, 200, -1, -1),
 (38, 18.02, 1.33, 0.950, 22064, 647.1, 0.344, 0.2338, 4860, 32, 400, -1, 0),
 (39, 18.02, 1.33, 0.950, 22064, 647.1, 0.344, 0.2338, 1600, 212, 1000, 0, 0),
 (41, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, -1, -1);
