-- Sizing data of the seeded series: Fl, Xt and Fd by travel, the inherent Cv curve (Cv in percent
-- of the rated Cv at each percent of travel) and the links from series to those curves. Series
-- 248 (ball valves) uses curves 1, series 230 (butterfly valves) curves 2; the links hold for
-- every size (size_id 1000) and trim (-1).
INSERT INTO FL_C (Fl_data_id, description, Fl0, Fl10, Fl20, Fl30, Fl40, Fl50, Fl60, Fl70, Fl80, Fl90, Fl100) VALUES
 (1, 'Segmented Ball Valve', 0.92, 0.91, 0.89, 0.86, 0.83, 0.8, 0.76, 0.72, 0.68, 0.64, 0.6),
 (2, 'High Performance Butterfly Valve', 0.88, 0.86, 0.83, 0.79, 0.75, 0.71, 0.67, 0.63, 0.6, 0.57, 0.55);
INSERT INTO XT_C (Xt_data_id, description, Xt0, Xt10, Xt20, Xt30, Xt40, Xt50, Xt60, Xt70, Xt80, Xt90, Xt100) VALUES
 (1, 'Segmented Ball Valve', 0.72, 0.7, 0.65, 0.58, 0.51, 0.45, 0.4, 0.35, 0.31, 0.28, 0.25),
 (2, 'High Performance Butterfly Valve', 0.65, 0.62, 0.56, 0.49, 0.42, 0.36, 0.31, 0.27, 0.24, 0.22, 0.2);
INSERT INTO fd_c (fd_data_id, deltapbyp1from, deltapbyp1to, fd0, fd10, fd20, fd30, fd40, fd50, fd60, fd70, fd80, fd90, fd100) VALUES
 (1, 0, 1, 0.98, 0.95, 0.9, 0.85, 0.8, 0.75, 0.7, 0.66, 0.62, 0.58, 0.55),
 (2, 0, 1, 0.95, 0.9, 0.82, 0.75, 0.68, 0.62, 0.57, 0.53, 0.5, 0.48, 0.47);
INSERT INTO KcLimit_C (Kc_Data_Id, Kc) VALUES (1, 0.65), (2, 0.55);
INSERT INTO TravelPercentForCv_C (CvCurveID, SrNo, Travel, Cv) VALUES
 (1, 1, 0, 0),
 (1, 2, 10, 2),
 (1, 3, 20, 4.5),
 (1, 4, 30, 8),
 (1, 5, 40, 13),
 (1, 6, 50, 20),
 (1, 7, 60, 30),
 (1, 8, 70, 44),
 (1, 9, 80, 61),
 (1, 10, 90, 80),
 (1, 11, 100, 100),
 (2, 1, 0, 0),
 (2, 2, 10, 1.5),
 (2, 3, 20, 4),
 (2, 4, 30, 8),
 (2, 5, 40, 14),
 (2, 6, 50, 22),
 (2, 7, 60, 33),
 (2, 8, 70, 47),
 (2, 9, 80, 64),
 (2, 10, 90, 83),
 (2, 11, 100, 100);
INSERT INTO sizingdatalinks_c (sizingdata_id, ValveModelID, ValveTypeID, TrimCharid, porttypeid, trimtypeid, VPortAngleId,
  size_id, SLOTWIDTHID, RatingClassID, SeatTypeID, FLOWDIRECTIONID, flid, xtid, fdid, cvcurveid, KcLimitID, rw) VALUES
 (2481, 248, -1, -1, -1, -1, -1, 1000, -1, -1, -1, -1, 1, 1, 1, 1, 1, 0.25),
 (2301, 230, -1, -1, -1, -1, -1, 1000, -1, -1, -1, -1, 2, 2, 2, 2, 2, 0.5),
 (10000, -1, -1, -1, -1, -1, -1, 1000, -1, -1, -1, -1, 0, 0, 0, 0, 0, 0);

-- Flow states the calculations report (Sizing_DataStructures.FlowStateCondition): 0 and 1 normal
-- (turbulent, subcritical), 2 cavitating, 3 flashing, 13 choked (critical).
INSERT INTO flowstatecondition_ref (flowstateid, flowcondition, flowcondition_longdesc, languageid) VALUES
 (0, 'Normal', 'Turbulent flow, not choked', 1),
 (1, 'Normal', 'Turbulent flow, subcritical', 1),
 (2, 'Cavitation', 'Cavitation expected', 1),
 (3, 'Flashing', 'Flashing: outlet pressure at or below the vapour pressure', 1),
 (13, 'Choked', 'Choked (critical) flow', 1);
-- Limits by body material (-1 = any): outlet Mach number. Two-phase velocity limits by brand,
-- series and service, in m/s (Velocitylimit) and ft/s; the engine's query appends a space to the
-- fluid type, so the rows hold 'Two Phase '.
INSERT INTO MachNumber_C (BodyMaterialID, MachNumber) VALUES (101, 0.3), (102, 0.33), (103, 0.3);
INSERT INTO services_L (BrandID, ValveModelId, serviceid, BodyMaterialID, FluidType, FluidTypeid, Velocitylimit, VelocityLimit_Fts) VALUES
 (101, 248, 101, -1, 'Two Phase ', 4, 15.24, 50), (101, 248, 102, -1, 'Two Phase ', 4, 9.14, 30),
 (102, 230, 101, -1, 'Two Phase ', 4, 13.72, 45), (102, 230, 102, -1, 'Two Phase ', 4, 9.14, 30);
