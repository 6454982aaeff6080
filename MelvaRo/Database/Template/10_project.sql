-- The project template holds no line items; its one row of project preferences is what a new
-- project starts with (the same units and captions as the per-user preferences).
INSERT INTO ProjectPreferences (UP_PrefID, UP_SteamFlowRateUOM, UP_GasFlowRateUOM, UP_LiquidFlowRateUOM,
  UP_InletPressureUOM, UP_TemperatureUOM, UP_ViscosityUOM, UP_SerialLanguage, UP_SerialLanguageId, UP_Brand,
  UP_SCFirstHeading, UP_SCSecondHeading, UP_SCThirdHeading, UP_SCFourthHeading, UP_SCFifthHeading,
  UP_AllowSPL, UP_Opening, UP_PipeSizeUnit, UP_ActuatorTorqueUnit, UP_MinOpening, UP_MaxOpening,
  UP_OutletVelocity, UP_VapourPressure, UP_CheckOrder)
VALUES (1, 'lb/h', 'scfh', 'gpm', 'psi g', 'deg F', 'Centipoise', 1, 1, 102,
  'Max', 'Norm', 'Min', 'Shutoff', 'Other', 85, 101, 'in', 101, 10, 80, 'ft/s', 'psi a', 1);
