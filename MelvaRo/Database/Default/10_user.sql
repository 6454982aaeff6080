-- The per-user data of a fresh installation: one row of user preferences (the units and
-- captions a new project starts with), the factory-note groups and notes, no customers yet.
INSERT INTO UserPreferences (UP_PrefID, UP_SteamFlowRateUOM, UP_GasFlowRateUOM, UP_LiquidFlowRateUOM,
  UP_InletPressureUOM, UP_TemperatureUOM, UP_ViscosityUOM, UP_SerialLanguage, UP_SerialLanguageId, UP_Brand,
  UP_SCFirstHeading, UP_SCSecondHeading, UP_SCThirdHeading, UP_SCFourthHeading, UP_SCFifthHeading,
  UP_AllowSPL, UP_Opening, UP_UserName, UP_CompanyName, UP_UserPhone, UP_UserEmail, UP_UserCountry,
  UP_PipeSizeUnit, UP_ActuatorTorqueUnit, UP_CustomCountry, UP_MinOpening, UP_MaxOpening,
  UP_OutletVelocity, UP_VapourPressure, UP_CheckOrder)
VALUES (1, 'lb/h', 'scfh', 'gpm', 'psi g', 'deg F', 'Centipoise', 1, 1, 102,
  'Max', 'Norm', 'Min', 'Shutoff', 'Other', 85, 101, '', '', '', '', '101',
  'in', 101, '', 10, 80, 'ft/s', 'psi a', 1);

INSERT INTO Groups (GroupID, GroupDesc) VALUES (1, 'Body'), (2, 'Trim'), (3, 'Testing'), (4, 'Documentation');
INSERT INTO FactoryNotes (FactNotesID, GroupID, Title, Description, DateModified, Classification, IsCountUsed) VALUES
 (1, 1, 'Body hydrotest', 'Body shell hydrostatic test at 1.5 times the rated pressure.', '2025-06-30', 0, 0),
 (2, 2, 'Trim hardening', 'Hardened trim surfaces where the pressure drop exceeds 300 psi.', '2025-06-30', 0, 0),
 (3, 3, 'Seat leakage test', 'Seat leakage test to the class selected on the sizing screen.', '2025-06-30', 0, 0),
 (4, 4, 'Material certificates', 'Material test certificates to EN 10204 3.1 for pressure parts.', '2025-06-30', 0, 0);
