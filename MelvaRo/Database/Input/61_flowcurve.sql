-- Flow curves: series 230 also offers the custom valve size (137, the size typed in) and the
-- custom flow characteristic (100), whose Cv and Fl/Xt points by travel the user enters in the
-- custom flow-curve editor (Graph_L of the line item).
INSERT INTO NonDependentAttr (ValveModelID, ValveTypeID, AttributeID, AttrvalueID) VALUES
 (230, 102, 101, 137),
 (230, 102, 108, 100);
