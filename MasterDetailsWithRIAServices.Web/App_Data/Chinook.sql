CREATE TABLE Artist (ArtistId INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Album (AlbumId INTEGER PRIMARY KEY, Title TEXT NOT NULL, ArtistId INTEGER NOT NULL REFERENCES Artist (ArtistId));
INSERT INTO Artist VALUES (1, 'Harbour Lights'), (2, 'Copper Kettle'), (3, 'Nine Pines'), (4, 'Quiet Room');
INSERT INTO Album VALUES
 (1, 'Low Tide', 1), (2, 'Brass Band', 2), (3, 'First Snow', 3), (4, 'Night Ferry', 1), (5, 'Steam', 2),
 (6, 'Timber', 3), (7, 'Lighthouse', 1), (8, 'Whistle', 2), (9, 'Cones', 3), (10, 'Foghorn', 1),
 (11, 'Pour Over', 2), (12, 'Resin', 3), (13, 'Breakwater', 1), (14, 'Boiling Point', 2), (15, 'Needles', 3),
 (16, 'Harbour Master', 1), (17, 'Tea Time', 2), (18, 'Copper Live', 2);
