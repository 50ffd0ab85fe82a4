-- brareLor's database, laid out as brareLor.sdf by Directory.Build.targets; safe to rerun.
-- Dates are kept as the text the add-in gives them.
CREATE TABLE IF NOT EXISTS tbl_Notes (
    Id TEXT NOT NULL PRIMARY KEY, -- the item's EntryID
    Description TEXT,
    FolderPath TEXT,
    Subject TEXT,
    Received TEXT,
    SavedDateTime TEXT,
    LastModifiedDate TEXT
);

CREATE TABLE IF NOT EXISTS tbl_Settings (
    ID INTEGER NOT NULL PRIMARY KEY,
    NotifyReplyAll TEXT,
    LastModifiedDate TEXT
);
